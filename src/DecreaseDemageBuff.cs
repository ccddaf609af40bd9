/*
 * GetDemage-type positive buff that scales incoming damage by one minus its percentage, rounded to
 * the nearest integer.
 */
using System;
using UnityEngine;

public class DecreaseDemageBuff : BuffBase
{
    private float decreaseDemagePercentage;

    public DecreaseDemageBuff(ControlBase controBase, float restTime, float value) : base(controBase, BuffType.GetDemage, BuffEffectType.PositiveBuff | BuffEffectType.DecreaseDemage, BuffCoverType.StandAlone, restTime)
    {
        decreaseDemagePercentage = value;
    }

    /// <summary>
    /// Sorted below InvincibleBuff (99) and CounterAttackBuff (100), so it runs after both.
    /// </summary>
    public override int GetPriority()
    {
        //护盾优先级为99
        return 98;
    }

    public override object ProcessBuffEffect(object data)
    {
        Debug.Log($"Decrease data");
        DemageProcessorData decreaseData = (DemageProcessorData)data;
        // With 100 damage and 0.25 the result is 75; Mathf.RoundToInt rounds halves to even, so 5
        // damage at 0.5 gives 2.
        decreaseData.demage = Mathf.RoundToInt(decreaseData.demage * (1 - decreaseDemagePercentage));
        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(DecreaseDemageBuffAnimation);
    }
}
