/*
 * Spawns the counter-attack effect on the body when started, moves it to the body's position and
 * rotation on each ProcessAnimation call, and destroys it when stopped.
 */
using UnityEngine;

public class CounterAttackBuffAnimation : BuffAnimationBase
{
    private GameObject counterAttackEffect;

    public override void StartAnimation(ControlBase controlBase)
    {
        base.StartAnimation(controlBase);
        counterAttackEffect = EffectUtils.TakeEffect(controlBase, "SkillEffect/BuffEffect/CounterAttack", ControlSkeletonEnum.Body);
    }

    public override void ProcessAnimation()
    {
        counterAttackEffect.transform.position = controlBase.bodyPosition.position;
        counterAttackEffect.transform.rotation = controlBase.bodyPosition.rotation;
    }

    public override void StopAnimation()
    {
        GameObject.Destroy(counterAttackEffect);
    }
}
