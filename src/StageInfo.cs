using System.Collections.Generic;

/// <summary>
/// One stage: its first-clear and repeat rewards, background map, enemy skill level and waves.
/// </summary>
[System.Serializable]
public class StageInfo
{
    public int Reward;
    public int RepeatReward;
    public MapType Map;
    public int EnemySkillLevel;
    public List<WaveInfo> Waves;
}
