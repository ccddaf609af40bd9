/*
 * Holds a stunned unit in animation 0 while attackSpeed is positive infinity, and sends it back to
 * Idle, not Run, once the value is finite again.
 */
using UnityEngine;
public class DizzinessState : BaseCharacterControState<ControlBase>
{
    public override void OnStateEnter()
    {
        base.OnStateEnter();
        StateReference.Spum?.PlayAnimation(0);
        Debug.Log("眩晕");
    }
    protected override void StateBreathe()
    {
        StateReference.Spum?.PlayAnimation(0);
        if (StateReference.attackSpeed != float.PositiveInfinity)
        {
            StateReference.ChangeCharacterState(CharacterEnum.Idle);
        }
    }
}
