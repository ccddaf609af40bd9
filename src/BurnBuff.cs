/*
 * Debuff that adds frame time on each pass and, once the total exceeds demageTimeSpan, deals
 * demagePerTick from the caster to its target and restarts the count.
 */
using System;
using UnityEngine;

public class BurnBuff : BuffBase
{
    private ControlBase caster;
    private int skillId;
    private int demagePerTick;
    private float demageTimeSpan;
    private float timer;

    public BurnBuff(ControlBase effecter, ControlBase caster, float restTime, int skillId, int demage, float demageTimeSpan) : base(effecter, BuffType.Continuous, BuffEffectType.Debuff | BuffEffectType.Burn, BuffCoverType.StandAlone, restTime)
    {
        this.caster = caster;
        this.skillId = skillId;
        this.demagePerTick = demage;
        this.demageTimeSpan = demageTimeSpan;
    }

    public override int GetPriority()
    {
        // Truncates: 2.7 s left gives priority 2, so burns with more time left sort first.
        return (int)GetRestTime();
    }

    public override object ProcessBuffEffect(object data)
    {
        timer += Time.deltaTime;
        // Strict comparison and a reset to 0 drop any overshoot: with a span of 1 s and 0.3 s
        // frames, hits land at 1.2 s and then at 2.4 s.
        if (timer > demageTimeSpan)
        {
            DemageUtil.TakeDemage(controlBase, caster, demagePerTick, skillId, false);
            timer = 0;
        }

        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(BurnBuffAnimation);
    }
}
