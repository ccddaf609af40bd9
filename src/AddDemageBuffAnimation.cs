/*
 * Spawns the AddDemage effect on the body when started, copies the body's position and rotation
 * onto it on each ProcessAnimation call, and destroys it when stopped.
 */
using UnityEngine;

public class AddDemageBuffAnimation : BuffAnimationBase
{
    private GameObject addDemageEffect;

    public override void StartAnimation(ControlBase controlBase)
    {
        base.StartAnimation(controlBase);
        // ProcessAnimation dereferences this effect without a check, so StartAnimation must run
        // before it.
        addDemageEffect = EffectUtils.TakeEffect(controlBase, "SkillEffect/BuffEffect/AddDemage", ControlSkeletonEnum.Body);
    }

    public override void ProcessAnimation()
    {

        addDemageEffect.transform.position = controlBase.bodyPosition.position;
        addDemageEffect.transform.rotation = controlBase.bodyPosition.rotation;
    }

    public override void StopAnimation()
    {
        GameObject.Destroy(addDemageEffect);
    }
}
