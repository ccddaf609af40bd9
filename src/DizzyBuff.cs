/*
 * Debuff acting on three chains. For properties it sets attackSpeed to infinity and moveSpeed to
 * zero. For an incoming buff with identical effect flags it adds that buff's time to its own and
 * cancels it. For skill casting it requests a queue reset.
 */
using System;
using UnityEngine;


public class DizzyBuff : BuffBase
{
    public DizzyBuff(ControlBase controlBase, float restTime) : base(controlBase, BuffType.Continuous | BuffType.AddBuff | BuffType.CastSkill, BuffEffectType.Debuff | BuffEffectType.Dizzy, BuffCoverType.RefreshTime, restTime)
    {
    }

    public override int GetPriority()
    {
        return 0;
    }

    public override object ProcessBuffEffect(object data)
    {

        if (data is PropertyProcessorData)
        {
            ((PropertyProcessorData)data).attackSpeed = float.PositiveInfinity;
            ((PropertyProcessorData)data).moveSpeed = 0;
        }
        else if (data is BuffProcessorData)
        {
            // Null means no buff is left to merge, for example one cancelled earlier in the chain.
            if (((BuffProcessorData)data).buff == null)
            {
                return data;
            }

            if (((BuffProcessorData)data).buff.GetBuffEffectType() == GetBuffEffectType())
            {
                IBuff dizzyBuff = ((BuffProcessorData)data).buff;
                float restTime = GetRestTime();
                // Adds rather than refreshes: 2 s left plus a new 3 s stun gives 5 s, unlike
                // BackOffBuff, which keeps the longer time.
                SetRestTime(dizzyBuff.GetRestTime() + restTime);
                ((BuffProcessorData)data).buff = null;
            }
        }
        else if (data is CastSkillProcessorData)
        {
            ((CastSkillProcessorData)data).resetSkillQueue = true;
        }

        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(DizzyBuffAnimation);
    }
}
