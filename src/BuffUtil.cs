/// <summary>
/// Offers a buff to the target, whose AddBuff phase may merge or refuse it.
/// </summary>
public static class BuffUtil
{
    public static void TakeBuff(ControlBase target, IBuff buff)
    {
        target.TakeBuff(new BuffProcessorData(buff));
    }
}
