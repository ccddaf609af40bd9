/// <summary>
/// Monster ids of the stage data: the EnemyType of each monster.
/// </summary>
public class MonsterIdConst
{
    public const int ORC = (int)EnemyType.Orc;
    public const int BIG_ORC = (int)EnemyType.BigOrc;
    public const int CHARGER = (int)EnemyType.Charger;
    public const int DAMDARI = (int)EnemyType.Damdari;
    public const int DARK_DAMDARI = (int)EnemyType.DarkDamdari;
    public const int DARK_SUPERIOR_DAMDARI = (int)EnemyType.DarkSuperiorDamdari;
    public const int DOMAT = (int)EnemyType.Domat;
    public const int BIG_DOMAT = (int)EnemyType.BigDomat;
}
