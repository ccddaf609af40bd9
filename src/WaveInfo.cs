using System.Collections.Generic;

/// <summary>
/// One wave: the monster entries that spawn together.
/// </summary>
[System.Serializable]
public class WaveInfo
{
    public List<MonsterInfo> Monsters;
}
