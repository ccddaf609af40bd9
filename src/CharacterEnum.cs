/// <summary>
/// Keys of a unit's state machine.
/// </summary>
public enum CharacterEnum
{
    Idle,
    Run,
    Attack,
    Death,
    Dizziness
}
