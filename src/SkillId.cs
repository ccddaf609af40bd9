/// <summary>
/// Skill ids, the same as the SkillConst *_ID constants; each name is its skill class without
/// "Skill".
/// </summary>
public enum SkillId
{
    WaterLow = 1,
    FireLow = 2,
    StoneLow = 3,
    DefenseLow = 4,
    WaterMiddle = 5,
    FireMiddle = 6,
    StoneMiddle = 7,
    DefenseMiddle = 8,
    WaterHigh = 9,
    WaterFire = 10,
    WaterDefense = 11,
    FireStone = 12,
    FireWater = 13,
    FireDefense = 14,
    StoneHigh = 15,
    WaterStone = 16,
    StoneDefense = 17,
    DefenseFire = 18,
    DefenseWater = 19,
    DefenseHigh = 20,
    Final = 21,
    Arrow = 22,
    Melee = 23
}
