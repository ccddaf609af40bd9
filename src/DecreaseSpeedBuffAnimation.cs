/*
 * Spawns the slow effect at the foot when started, moves it to the foot's position and rotation on
 * each ProcessAnimation call, and destroys it when stopped.
 */
using UnityEngine;

public class DecreaseSpeedBuffAnimation : BuffAnimationBase
{
    private GameObject decreaseSpeedEffect;

    public override void StartAnimation(ControlBase controlBase)
    {
        base.StartAnimation(controlBase);
        decreaseSpeedEffect= EffectUtils.TakeEffect(controlBase, "SkillEffect/BuffEffect/DecreaseSpeed", ControlSkeletonEnum.Foot);
    }

    public override void ProcessAnimation()
    {
        decreaseSpeedEffect.transform.position = controlBase.footPosition.position;
        decreaseSpeedEffect.transform.rotation = controlBase.footPosition.rotation;
    }

    public override void StopAnimation()
    {
        GameObject.Destroy(decreaseSpeedEffect);
    }
}
