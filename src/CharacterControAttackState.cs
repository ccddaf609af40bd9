/*
 * Attack state: on entry it switches to Dizziness when attackSpeed is infinite and primes the
 * timer. On each tick it returns to Idle when the queue check fails, and otherwise attacks
 * whenever the timer passes attackSpeed.
 */
using UnityEngine;

public class CharacterControAttackState : BaseCharacterControState<ControlBase>
{
    private float attacTimer;

    public override void OnStateEnter()
    {
        if (StateReference.attackSpeed == float.PositiveInfinity)
        {
            StateReference.ChangeCharacterState(CharacterEnum.Dizziness);
        }

        //修正攻击间隔，当开始进入攻击状态时，不需要等待攻击间隔
        attacTimer = StateReference.attackSpeed;

        //播放攻击动画
        StateReference.Spum?.PlayAnimation(9);
    }

    protected override void StateBreathe()
    {
        // With an empty queue this returns to Idle and attacks no more.
        if (!StateReference.CheckQueue())
        {
            StateReference.ChangeCharacterState(CharacterEnum.Idle);
            return;
        }

        attacTimer += Time.deltaTime;
        // attackSpeed is the wait between attacks; an infinite value makes this comparison always
        // false. A timer primed at entry fires on the first tick with a positive deltaTime.
        if (attacTimer > StateReference.attackSpeed)
        {
            attacTimer = 0;
            StateReference.Attack();
        }
    }
}
