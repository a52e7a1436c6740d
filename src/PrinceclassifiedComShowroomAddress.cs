/*
 * Declares a class with no members, so instances carry no data.
 */
namespace Obsalin
{
    public class PrinceclassifiedComShowroomAddress
    {
    }
}
