/// <summary>
/// The visual of a buff type on a unit.
/// </summary>
public interface IBuffAnimation
{
    void StartAnimation(ControlBase controlBase);
    void ProcessAnimation();
    void StopAnimation();
}
