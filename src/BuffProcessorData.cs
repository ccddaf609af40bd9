/// <summary>
/// Carries a candidate buff; setting buff to null means an existing buff rejected it.
/// </summary>
public class BuffProcessorData
{
    public IBuff buff;
    public BuffProcessorData(IBuff buff)
    {
        this.buff = buff;
    }
}
