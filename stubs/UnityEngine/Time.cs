// Stand-in for UnityEngine's Time. EngineHost.Frame sets deltaTime (step * timeScale) and time.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }
}
