/// <summary>
/// On entry plays animation 2 and calls the unit's Death once; it does nothing per frame.
/// </summary>
public class EnemyDeathState : BaseCharacterControState<ControlBase>
{
    public override void OnStateEnter()
    {
        StateReference.Spum?.PlayAnimation(2);
        StateReference.Death();
    }

    protected override void StateBreathe()
    {
    }
}
