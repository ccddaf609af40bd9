/*
 * Spawns the invincible effect on the body when started, moves it to the body's position and
 * rotation on each ProcessAnimation call, and destroys it when stopped.
 */
using UnityEngine;

public class InvincibleBuffAnimation : BuffAnimationBase
{
    GameObject invincibleEffect;

    public override void StartAnimation(ControlBase controlBase)
    {
        base.StartAnimation(controlBase);
        invincibleEffect = EffectUtils.TakeEffect(controlBase, "SkillEffect/BuffEffect/Invincible", ControlSkeletonEnum.Body);
    }

    public override void ProcessAnimation()
    {
        invincibleEffect.transform.position = controlBase.bodyPosition.position;
        invincibleEffect.transform.rotation = controlBase.bodyPosition.rotation;
    }

    public override void StopAnimation()
    {
        GameObject.Destroy(invincibleEffect.gameObject);
    }
}
