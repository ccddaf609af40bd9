/*
 * Idle state: on each tick it switches to Dizziness when attackSpeed is infinite and to Attack
 * when the queue check passes, and it calls Idle on the reference in every case.
 */
using UnityEngine;

public class CharacterControIdleState : BaseCharacterControState<ControlBase>
{
    protected override void StateBreathe()
    {
        if (StateReference.attackSpeed == float.PositiveInfinity)
        {
            StateReference.ChangeCharacterState(CharacterEnum.Dizziness);
        }

        if (StateReference.CheckQueue())
        {
            StateReference.ChangeCharacterState(CharacterEnum.Attack);
        }

        StateReference.Idle();
    }

    public override void OnStateEnter()
    {
        StateReference.Spum?.PlayAnimation(0);
    }
}
