/*
 * Each frame sends a unit whose attackSpeed is positive infinity to Dizziness, then still calls
 * its Idle; entering plays animation 0.
 */
using UnityEngine;
using UnityEngine.Playables;
public class EnemyIdleState : BaseCharacterControState<ControlBase>
{
    protected override void StateBreathe()
    {
        if (StateReference.attackSpeed == float.PositiveInfinity)
        {
            StateReference.ChangeCharacterState(CharacterEnum.Dizziness);
        }
        StateReference.Idle();
    }

    public override void OnStateEnter()
    {
        StateReference.Spum?.PlayAnimation(0);
    }
}
