/*
 * Death state: plays the death animation on entry, then on each tick waits for the Spum animator
 * before calling Death; without Spum it calls Death at once.
 */
using UnityEngine;

public class CharacterControDeathState : BaseCharacterControState<ControlBase>
{
    public override void OnStateEnter()
    {
        StateReference.Spum?.PlayAnimation(2);
    }

    protected override void StateBreathe()
    {
        //等待动画播放完成
        if (StateReference.Spum != null)
        {
            AnimatorStateInfo animatorStateInfo = StateReference.Spum._anim.GetCurrentAnimatorStateInfo(0);
            // normalizedTime runs from 0 to 1 over one pass of the clip, so 0.9 fires just before
            // the 3_Death clip's first pass ends.
            if ((animatorStateInfo.IsName("Base Layer.3_Death")) && (animatorStateInfo.normalizedTime >= 0.9f))
            {
                StateReference.Death();
            }
            return;
        }
        StateReference.Death();
    }
}
