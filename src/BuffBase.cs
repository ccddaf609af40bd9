/*
 * Holds what every buff shares (its target, type flags, effect flags, cover mode and remaining
 * time) and exposes it through the IBuff getters, leaving priority, the effect and the animation
 * type to subclasses.
 */
using System;
using UnityEngine;


public abstract class BuffBase : IBuff
{
    protected ControlBase controlBase;
    private BuffType buffType;
    private BuffEffectType buffEffectType;
    private BuffCoverType buffCoverType;
    /// <summary>
    /// Remaining duration; other buffs may rewrite it through SetRestTime, as when one merges an
    /// incoming duplicate's time into its own.
    /// </summary>
    private float restTime;


    public BuffBase(ControlBase controlBase, BuffType buffType, BuffEffectType buffEffectType, BuffCoverType buffCoverType, float restTime)
    {
        this.buffType = buffType;
        this.buffEffectType = buffEffectType;
        this.buffCoverType = buffCoverType;
        this.restTime = restTime;
        this.controlBase = controlBase;
    }

    #region IBuff 接口
    public BuffEffectType GetBuffEffectType()
    {
        return buffEffectType;
    }

    public BuffType GetBuffType()
    {
        return buffType;
    }

    public BuffCoverType GetBuffCoverType()
    {
        return buffCoverType;
    }

    abstract public int GetPriority();

    abstract public object ProcessBuffEffect(object data);

    public void SetRestTime(float time)
    {
        restTime = time;
    }

    public float GetRestTime()
    {
        return restTime;
    }

    abstract public Type GetAnimationType();

    #endregion
}
