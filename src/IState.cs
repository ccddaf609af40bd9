/// <summary>
/// A state of a state machine, holding the object it drives.
/// </summary>
public interface IState<T>
{
    T StateReference { get; set; }
    void OnStateBreathe();
    void OnStateEnter();
    void OnStateExit();
}
