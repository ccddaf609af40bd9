/*
 * GetDemage-type positive buff that, when its holder takes a non-counter hit, deals
 * counterPercentage of that damage back to the attacker and leaves the hit itself unchanged.
 */
using System;
using UnityEngine;

public class CounterAttackBuff : BuffBase
{
    private float counterPercentage;

    public CounterAttackBuff(ControlBase controlBase, float restTime, float counterPercentage) : base(controlBase, BuffType.GetDemage, BuffEffectType.PositiveBuff | BuffEffectType.CounterAttack, BuffCoverType.StandAlone, restTime)
    {
        this.counterPercentage = counterPercentage;
    }

    public override int GetPriority()
    {
        // Highest priority among these buffs, so in the descending sort it sees the damage before
        // InvincibleBuff (99) or DecreaseDemageBuff (98) lower it.
        return 100;
    }

    public override object ProcessBuffEffect(object data)
    {
        Debug.Log($"Process CounterAttackBuff");
        DemageProcessorData demageBuffProcessorData = (DemageProcessorData)(data);
        // Skipping data flagged isCounter keeps a reflected hit from triggering another counter.
        if (!demageBuffProcessorData.isCounter)
        {
            ControlBase caster = demageBuffProcessorData.caster;
            // Truncates: 75 damage at 0.5 reflects 37.
            int demage = (int)(demageBuffProcessorData.demage * counterPercentage);
            int skillId = demageBuffProcessorData.skillId;
            DemageUtil.TakeDemage(caster, controlBase, demage, skillId, true);

        }
        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(CounterAttackBuffAnimation);
    }
}
