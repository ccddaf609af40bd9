/*
 * A standalone, continuous positive buff that adds its value to attackParam each time a
 * PropertyProcessorData passes through it, and shows the AddDemage effect.
 */
using System;
using UnityEngine;

public class AddDemageBuff : BuffBase
{
    private float addDemagePercentage;

    public AddDemageBuff(ControlBase controBase, float restTime, float value) : base(controBase, BuffType.Continuous, BuffEffectType.PositiveBuff | BuffEffectType.AddDemage, BuffCoverType.StandAlone, restTime)
    {
        addDemagePercentage = value;
    }

    public override int GetPriority()
    {
        return 0;
    }

    /// <summary>
    /// Casts without checking, so it must only receive PropertyProcessorData; additive, so two such
    /// buffs at 0.2 each raise attackParam by 0.4.
    /// </summary>
    public override object ProcessBuffEffect(object data)
    {
        ((PropertyProcessorData)data).attackParam += addDemagePercentage;
        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(AddDemageBuffAnimation);
    }
}
