/*
 * Spawns the burn effect on the body when started, keeps it on the body's position and rotation on
 * each ProcessAnimation call, and destroys it when stopped.
 */
using UnityEngine;

public class BurnBuffAnimation : BuffAnimationBase
{
    private GameObject burnEffect;

    public override void StartAnimation(ControlBase controlBase)
    {
        base.StartAnimation(controlBase);
        burnEffect= EffectUtils.TakeEffect(controlBase, "SkillEffect/BuffEffect/Burn", ControlSkeletonEnum.Body);
    }

    public override void ProcessAnimation()
    {
        burnEffect.transform.position = controlBase.bodyPosition.position;
        burnEffect.transform.rotation = controlBase.bodyPosition.rotation;
    }

    public override void StopAnimation()
    {
        GameObject.Destroy(burnEffect);
    }
}
