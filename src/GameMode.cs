/// <summary>
/// Which mode a game runs in: fixed stages or endless.
/// </summary>
public enum GameMode
{
    Stage,
    Endless
}
