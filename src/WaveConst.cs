/// <summary>
/// Default timings of a wave entry, in seconds.
/// </summary>
public class WaveConst
{
    public const float DEFAULT_SPAWN_START_TIME = 0f;
    public const float DEFAULT_SPAWN_TIME_SPAN = 2f;
}
