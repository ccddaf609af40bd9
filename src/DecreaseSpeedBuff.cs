/*
 * Continuous debuff that multiplies moveSpeed by its value and attackSpeed by one plus its value.
 */
using System;
using UnityEngine;

public class DecreaseSpeedBuff : BuffBase
{
    private float decreaseSpeedValue;

    public DecreaseSpeedBuff(ControlBase controBase, float restTime, float value) : base(controBase, BuffType.Continuous, BuffEffectType.Debuff | BuffEffectType.DecreaseSpeed, BuffCoverType.StandAlone, restTime)
    {
        decreaseSpeedValue = value;
    }

    public override int GetPriority()
    {
        return 0;
    }

    public override object ProcessBuffEffect(object data)
    {
        PropertyProcessorData propertyProcessorData = (PropertyProcessorData)data;
        // With value 0.3, a move speed of 5 becomes 1.5 and an attackSpeed of 1 becomes 1.3, a
        // longer wait between attacks in the attack state.
        propertyProcessorData.moveSpeed = propertyProcessorData.moveSpeed * decreaseSpeedValue;
        propertyProcessorData.attackSpeed = propertyProcessorData.attackSpeed * (1 + decreaseSpeedValue);
        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(DecreaseSpeedBuffAnimation);
    }
}
