/*
 * Starts the program by building a session with fresh settings and running the settings form as
 * the main window.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var session = new AppSession("princeclassifiedcom", "princeclassified.com", new AppSettings());
            Application.Run(new FrmPrinceclassifiedComSetting(session));
        }
    }
}
