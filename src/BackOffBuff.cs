/*
 * Continuous debuff that writes a negative back-off speed into property data and, on the add-buff
 * chain, absorbs an incoming buff with identical effect flags by keeping the longer remaining time
 * and cancelling the newcomer.
 */
using System;
using UnityEngine;

public class BackOffBuff : BuffBase
{
    private float backOffSpeed;

    public BackOffBuff(ControlBase controBase, float restTime, float value) : base(controBase, BuffType.Continuous | BuffType.AddBuff, BuffEffectType.Debuff | BuffEffectType.BackOff, BuffCoverType.RefreshTime, restTime)
    {
        backOffSpeed = value;
    }

    public override int GetPriority()
    {
        return 0;
    }

    public override object ProcessBuffEffect(object data)
    {
        // Assignment, not addition: several back-off buffs do not stack their speeds, and the last
        // one processed wins.
        if (data is PropertyProcessorData)
        {
            ((PropertyProcessorData)data).backOffSpeed = -backOffSpeed;
        }
        else if (data is BuffProcessorData && ((BuffProcessorData)data).buff != null && (((BuffProcessorData)data).buff.GetBuffEffectType() == GetBuffEffectType()))
        {
            IBuff backOffBuff = ((BuffProcessorData)data).buff;
            // Keeps the longer time: with 1.5 s left, a new 3 s back-off makes it 3 s, while a new
            // 1 s one leaves 1.5 s.
            if (backOffBuff.GetRestTime() > GetRestTime())
            {
                SetRestTime(backOffBuff.GetRestTime());
            }

            ((BuffProcessorData)data).buff = null;
        }

        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(NoneBuffAnimation);
    }
}
