/// <summary>
/// Carries one hit through the damage buff chains: the skill, caster, target, the isCounter flag,
/// and damage split into demage and shieldDemage, which buffs rewrite in place.
/// </summary>
public class DemageProcessorData
{
    public int skillId;
    public int demage;
    public ControlBase caster;
    public ControlBase effecter;
    public bool isCounter;
    public int shieldDemage;


    public DemageProcessorData(int skillId, int demage, ControlBase caster, ControlBase effecter, bool isCounter = false, int shieldDemage = 0)
    {
        this.skillId = skillId;
        this.demage = demage;
        this.caster = caster;
        this.effecter = effecter;
        this.isCounter = isCounter;
        this.shieldDemage = shieldDemage;
    }
}
