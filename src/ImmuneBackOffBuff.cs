/*
 * AddBuff-type positive buff with infinite rest time that cancels any incoming buff carrying the
 * BackOff effect flag and lets all others through.
 */
using System;
using UnityEngine;

public class ImmuneBackOffBuff : BuffBase
{
    public ImmuneBackOffBuff(ControlBase controBase) : base(controBase, BuffType.AddBuff, BuffEffectType.PositiveBuff | BuffEffectType.ImmuneBackOff, BuffCoverType.StandAlone, float.PositiveInfinity)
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
            if (((BuffProcessorData)data).buff == null)
            {
                return data;
            }

            // Tests a single bit, so any buff whose flags include BackOff is blocked, not only
            // BackOffBuff; other data types pass untouched.
            if ((((BuffProcessorData)data).buff.GetBuffEffectType() & BuffEffectType.BackOff) != 0)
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
