/// <summary>
/// Tier of a skill, set on each skill through SetSkillRank.
/// </summary>
public enum SkillRank
{
    None,
    Middle,
    High,
    Combe,
    Final
}
