/// <summary>
/// Gesture template names; each value is the id of the player skill the gesture stands for.
/// </summary>
public enum SkillEnum
{
    Early_Water = 1,
    Early_Fire = 2,
    Early_Earth = 3,
    Early_Wind = 4,
    Middle_Water_One = 5,
    Middle_Fire_One = 6,
    Middle_Earth_One = 7,
    Middle_Wind_One = 8,
    Middle_Water_Two = 9,
    Middle_Water_Three = 10,
    Senior_Water_Two = 11,
    Middle_Fire_Two = 12,
    Middle_Fire_Three = 13,
    Senior_Fire_Two = 14,
    Middle_Earth_Two = 15,
    Middle_Earth_Three = 16,
    Senior_Earth_Two = 17,
    Middle_Wind_Two = 18,
    Senior_Wind_One = 19,
    Senior_Wind_Two = 20,
    Senior_Water_Three = 21,
    Senior_Fire_Three = 21,
    Senior_Earth_Three = 21,
    Senior_Wind_Three = 21
}
