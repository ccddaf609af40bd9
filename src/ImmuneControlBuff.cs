using System;
using UnityEngine;

/// <summary>
/// AddBuff-type positive buff with infinite rest time that cancels incoming buffs flagged Dizzy or
/// BackOff and lets all others through.
/// </summary>
public class ImmuneControlBuff : BuffBase
{
    public ImmuneControlBuff(ControlBase controlBase) : base(controlBase, BuffType.AddBuff, BuffEffectType.PositiveBuff | BuffEffectType.ImmuneControl, BuffCoverType.StandAlone, float.PositiveInfinity)
    {

    }

    public override int GetPriority()
    {
        return 0;
    }

    public override object ProcessBuffEffect(object data)
    {
        if (data is BuffProcessorData)
        {
            // Null means an earlier buff in the chain already cancelled the candidate, or none was
            // given.
            if (((BuffProcessorData)data).buff == null)
            {
                return data;
            }

            BuffEffectType buffEffectType = ((BuffProcessorData)data).buff.GetBuffEffectType();

            // Either bit is enough, and a buff with both is cancelled as well; other data types
            // pass through unchanged.
            if ((buffEffectType & BuffEffectType.Dizzy) != 0 || (buffEffectType & BuffEffectType.BackOff) != 0)
            {
                ((BuffProcessorData)data).buff = null;
            }
        }

        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(NoneBuffAnimation);
    }
}
