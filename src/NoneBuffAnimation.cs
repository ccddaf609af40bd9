/*
 * Does nothing at start, per frame or at stop, and never stores controlBase; buffs with no visual
 * return this type.
 */
using UnityEngine;

public class NoneBuffAnimation : BuffAnimationBase
{
    public override void StartAnimation(ControlBase controlBase)
    {
    }

    public override void ProcessAnimation()
    {
    }

    public override void StopAnimation()
    {
    }
}
