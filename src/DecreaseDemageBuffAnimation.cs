/*
 * Spawns the damage-reduction effect on the body when started, moves it to the body's position and
 * rotation on each ProcessAnimation call, and destroys it when stopped.
 */
using UnityEngine;

public class DecreaseDemageBuffAnimation : BuffAnimationBase
{
    private GameObject decreaseBuffEffect;

    public override void StartAnimation(ControlBase controlBase)
    {
        base.StartAnimation(controlBase);
        decreaseBuffEffect = EffectUtils.TakeEffect(controlBase, "SkillEffect/BuffEffect/DecreaseDemage", ControlSkeletonEnum.Body);
    }

    public override void ProcessAnimation()
    {

        decreaseBuffEffect.transform.position = controlBase.bodyPosition.position;
        decreaseBuffEffect.transform.rotation = controlBase.bodyPosition.rotation;
    }

    public override void StopAnimation()
    {
        GameObject.Destroy(decreaseBuffEffect);
    }
}
