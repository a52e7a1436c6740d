/*
 * Wraps one user record under a single data property.
 */
namespace Obsalin
{
    public class PrinceclassifiedComUser
    {
        public PrinceclassifiedComUserData data { get; set; }
    }
}
