/// <summary>
/// Sends a hit into the target's damage phase; a missing target is passed over.
/// </summary>
public static class DemageUtil
{
    public static void TakeDemage(ControlBase target, ControlBase caster, int demage, int skillId, bool isCounter = false, int shieldDemage = 0)
    {
        if (target == null)
        {
            return;
        }
        target.TakeGetDemage(new DemageProcessorData(skillId, demage, caster, target, isCounter, shieldDemage));
    }
}
