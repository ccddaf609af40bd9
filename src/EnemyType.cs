/// <summary>
/// Unit kinds; the name is the prefab's name under EnemyControl.EnemyPath, and the value is the
/// monster id of the stage data. 0 to 12 are the enemies the endless mode picks followers from.
/// </summary>
public enum EnemyType
{
    Orc = 0,
    BigOrc = 1,
    Charger = 2,
    Damdari = 3,
    DarkDamdari = 4,
    DarkSuperiorDamdari = 5,
    Domat = 6,
    BigDomat = 7,
    Archer = 8,
    DestructGoblin = 9,
    Dragon = 10,
    DummyKing = 11,
    DemonKing = 12,
    TuTou = 13,
    DummyEnemy = 50,
    CatWall = 51
}
