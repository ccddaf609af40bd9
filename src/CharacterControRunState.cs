/// <summary>
/// Each frame sends a unit with positive-infinity attackSpeed, which these states treat as the
/// signal for Dizziness, to that state, then still calls Run and plays animation 0.
/// </summary>
public class CharacterControRunState : BaseCharacterControState<ControlBase>
{
    protected override void StateBreathe()
    {
        if (StateReference.attackSpeed == float.PositiveInfinity)
        {
            StateReference.ChangeCharacterState(CharacterEnum.Dizziness);
        }
        StateReference.Run();

        StateReference.Spum?.PlayAnimation(0);
    }
    public override void OnStateEnter()
    {
        base.OnStateEnter();
    }

    public override void OnStateExit()
    {
        base.OnStateExit();
    }
}
