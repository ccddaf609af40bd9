/// <summary>
/// Enemy tiers, weakest first; the endless mode compares them to cap its followers.
/// </summary>
public enum EnemyLevel
{
    Wolf,
    Tiger,
    Ghost,
    Dragon,
    God
}
