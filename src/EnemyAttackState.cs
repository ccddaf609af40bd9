/// <summary>
/// On entry plays animation 9, hands Attack to a new Timer as its listener and switches straight
/// back to Idle, so the attack runs from that timer, not inside this state.
/// </summary>
public class EnemyAttackState : BaseCharacterControState<ControlBase>
{
    private float attacTimer;
    private Timer Timer;
    public override void OnStateEnter()
    {
        attacTimer = StateReference.attackSpeed;
        StateReference.Spum?.PlayAnimation(9);
        Timer = new Timer(500, 1);
        Timer.AddEventListener(StateReference.Attack);
        Timer.Start();
        StateReference.ChangeCharacterState(CharacterEnum.Idle);
    }
    protected override void StateBreathe()
    {
    }
}
