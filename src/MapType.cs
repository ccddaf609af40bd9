/// <summary>
/// Background maps. The values run from 0 without gaps, because the endless mode picks one with
/// Random.Range(0, count).
/// </summary>
public enum MapType
{
    Field = 0,
    Desert = 1,
    SnowMountain = 2,
    Cave = 3,
    LavaCave = 4
}
