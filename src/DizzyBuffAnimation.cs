/*
 * Spawns the dizzy effect at the head when started, moves it to the head's position and rotation
 * on each ProcessAnimation call, and destroys it when stopped.
 */
using UnityEngine;

public class DizzyBuffAnimation : BuffAnimationBase
{
    private GameObject dizzyEffect;

    public override void StartAnimation(ControlBase controlBase)
    {
        base.StartAnimation(controlBase);
        dizzyEffect= EffectUtils.TakeEffect(controlBase, "SkillEffect/BuffEffect/Dizzy", ControlSkeletonEnum.Head);
    }

    public override void ProcessAnimation()
    {
        dizzyEffect.transform.position = controlBase.headPosition.position;
        dizzyEffect.transform.rotation = controlBase.headPosition.rotation;
    }

    public override void StopAnimation()
    {
        GameObject.Destroy(dizzyEffect);
    }
}
