/// <summary>
/// Whether a skill attacks or defends, stored through SetSkillType.
/// </summary>
public enum SkillType
{
    Attack,
    Defense
}
