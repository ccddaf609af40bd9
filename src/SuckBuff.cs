/*
 * CauseDemage-type buff that heals the hit's caster by suckValue of the combined demage and
 * shieldDemage and leaves the damage data unchanged.
 */
using System;
using UnityEngine;

public class SuckBuff : BuffBase
{
    private float suckValue;
    public SuckBuff(ControlBase controlBase, float restTime, float suckValue) : base(controlBase, BuffType.CauseDemage, BuffEffectType.PositiveBuff | BuffEffectType.Suck, BuffCoverType.StandAlone, restTime)
    {
        this.suckValue = suckValue;
    }

    public override int GetPriority()
    {
        return 0;
    }

    public override object ProcessBuffEffect(object data)
    {
        DemageProcessorData demageBuffProcessorData = (DemageProcessorData)(data);
        // Truncates: 30 damage plus 10 shield damage at 0.25 heals 10, while 9 at 0.1 heals 0.
        int cureValue = (int)((demageBuffProcessorData.demage + demageBuffProcessorData.shieldDemage) * suckValue);
        CureUtil.TakeCure(demageBuffProcessorData.caster, cureValue, 0f);
        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(SuckBuffAnimation);
    }
}
