/*
 * Base for buff animations: StartAnimation stores the target that subclasses read in
 * ProcessAnimation, so overrides that use controlBase must call the base first.
 */
using UnityEngine;

public abstract class BuffAnimationBase : IBuffAnimation
{
    protected ControlBase controlBase;

    abstract public void ProcessAnimation();

    abstract public void StopAnimation();

    public virtual void StartAnimation(ControlBase controlBase)
    {
        this.controlBase = controlBase;
    }
}
