/*
 * Holds the name, set by InitSettings, that the analyser sends as its User-Agent.
 */
namespace Pelteria
{
    public static class Program
    {
        public static string Name { get; private set; }

        public static void InitSettings(string name)
        {
            Name = name;
        }
    }
}
