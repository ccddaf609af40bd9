/*
 * Positive buff on three chains. On the add-buff chain it cancels incoming debuffs and merges
 * incoming invincible buffs by adding their time. On each property pass it zeroes the rest time of
 * every debuff on its holder. On each hit it zeroes both demage and shieldDemage. Its priority of
 * 99 places it after CounterAttackBuff (100) and before DecreaseDemageBuff (98).
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class InvincibleBuff : BuffBase
{
    public InvincibleBuff(ControlBase controlBase, float restTime) : base(controlBase, BuffType.GetDemage | BuffType.Continuous | BuffType.AddBuff, BuffEffectType.PositiveBuff | BuffEffectType.Invincible, BuffCoverType.AddUpTime, restTime)
    {
    }

    public override int GetPriority()
    {
        return 99;
    }

    public override object ProcessBuffEffect(object data)
    {
        if (data is BuffProcessorData)
        {
            BuffEffectType buffEffectType = ((BuffProcessorData)data).buff.GetBuffEffectType();
            if ((buffEffectType & BuffEffectType.Debuff) != 0)
            {
                ((BuffProcessorData)data).buff = null;
            }
            else if (buffEffectType == GetBuffEffectType())
            {
                // Only an exact PositiveBuff | Invincible match merges: 3 s left plus a new 2 s
                // gives 5 s, and the newcomer is dropped.
                IBuff invincibleBuff = ((BuffProcessorData)data).buff;
                float restTime = GetRestTime();
                SetRestTime(restTime + invincibleBuff.GetRestTime());
                ((BuffProcessorData)data).buff = null;
            }
        }

        if (data is PropertyProcessorData)
        {
            List<IBuff> buffList = controlBase.GetBuffList();
            for (int i = 0; i < buffList.Count; i++)
            {
                IBuff buff = buffList[i];
                if ((buff.GetBuffEffectType() & BuffEffectType.Debuff) != 0)
                {
                    // Clears debuffs already present, not just incoming ones, by setting their
                    // rest time to 0 rather than removing them from the list.
                    buff.SetRestTime(0);
                }
            }
        }

        if (data is DemageProcessorData)
        {
            Debug.Log($"Process invincibleData");
            ((DemageProcessorData)data).demage = 0;
            ((DemageProcessorData)data).shieldDemage = 0;
        }

        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(InvincibleBuffAnimation);
    }
}
