// Stand-in for UnityEngine's Debug: log lines go to Output, which is null (discarded) unless
// the host sets a writer.
namespace UnityEngine
{
    public static class Debug
    {
        public static System.IO.TextWriter Output;

        public static void Log(object message)
        {
            Output?.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Output?.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Output?.WriteLine("Error: " + message);
        }
    }
}
