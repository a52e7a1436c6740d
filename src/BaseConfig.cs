/*
 * Supplies one shared instance of T per type argument, created once.
 */
namespace Obsalin
{
    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }
}
