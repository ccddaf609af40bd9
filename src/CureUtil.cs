/// <summary>
/// Heals the target by a flat value plus a share of its max hp.
/// </summary>
public static class CureUtil
{
    public static void TakeCure(ControlBase target, int value, float percentage)
    {
        target.TakeCure(new CureProcessorData(value, percentage));
    }
}
