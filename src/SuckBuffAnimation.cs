/*
 * Spawns the life-steal effect on the body when started, moves it to the body's position and
 * rotation on each ProcessAnimation call, and destroys it when stopped.
 */
using UnityEngine;

public class SuckBuffAnimation : BuffAnimationBase
{
    private GameObject suckEffect;

    public override void StartAnimation(ControlBase controlBase)
    {
        base.StartAnimation(controlBase);
        suckEffect = EffectUtils.TakeEffect(controlBase, "SkillEffect/BuffEffect/Suck", ControlSkeletonEnum.Body);
    }

    public override void ProcessAnimation()
    {
        suckEffect.transform.position = controlBase.bodyPosition.position;
        suckEffect.transform.rotation = controlBase.bodyPosition.rotation;
    }

    public override void StopAnimation()
    {
        GameObject.Destroy(suckEffect);
    }
}
