/// <summary>
/// One step of the spell bar's animation queue; it reports its end through the finish callback.
/// </summary>
public interface IBlockAnimation
{
    void SetPlayFinish(System.Action onAnimationComplete);
    void Play();
}
