/*
 * Groups integer tuning constants for enemy skills, skill levels, blood, DPS, skill-use intervals,
 * servant counts and diamond rewards. Being const, each value is copied into the code that reads
 * it when that code is compiled.
 */
using UnityEngine;

public class BattleConst
{
    /// <summary>
    /// Each group has its own boss-level entry, all currently 5; they are separate constants, so
    /// changing one leaves the others at 5.
    /// </summary>
    public const int ENEMY_SKILL_START = 2;
    public const int ENEMY_SKILL_BOSSLEVEL = 5;
    public const int ENEMY_SKILL_MAX = 10;

    public const int ENEMY_SKILL_LEVEL_MIN = 1;
    public const int ENEMY_SKILL_LEVEL_BOSSLEVEL = 5;
    public const int ENEMY_SKILL_LEVEL_MAX = 10;

    public const int ENEMY_BLOOD_START = 2000;
    public const int ENEMY_BLOOD_PARAM = 200;
    public const int ENEMY_BLOOD_BOSSLEVEL = 5;
    public const int ENEMY_BLOOD_BOSS_PARAM = 2000;

    public const int ENEMY_DPS_MIN = 100;
    public const int ENEMY_DPS_BASE = 100;
    public const int ENEMY_DPS_PARAM = 50;
    public const int ENEMY_DPS_BOSS_LEVEL = 5;
    public const int ENEMY_DPS_BOSS_PARAM = 100;
    public const int ENEMY_DPS_MAX = 1000;

    // 技能释放间隔，必须大于释放动作的总时间，否则会拉开差距
    public const int ENEMY_SKILL_USE_LOW = 5;
    /// <summary>
    /// The four interval values rise in steps of 5, from 5 for LOW to 20 for VERY_HEIGH.
    /// </summary>
    public const int ENEMY_SKILL_USE_MIDIUM = 10;
    public const int ENEMY_SKILL_USE_HEIGH = 15;
    public const int ENEMY_SKILL_USE_VERY_HEIGH = 20;


    // 视觉饱和
    public const int ENEMY_SURVANT_MIN = 10;
    public const int ENEMY_SURVANT_BOSS_LEVEL = 5;
    public const int ENEMY_SURVANT_BOSS_LEVEL_MIN = 10;
    public const int ENEMY_SURVANT_BOSS_LEVEL_MAX = 20;
    public const int ENEMY_SURVANT_MAX = 20;
    /// <summary>
    /// The five ENEMY_SURVANT_LEVEL entries step by 5, from 5 for WOLF to 25 for GOD.
    /// </summary>
    public const int ENEMY_SURVANT_LEVEL_WOLF = 5;
    public const int ENEMY_SURVANT_LEVEL_TIGER = 10;
    public const int ENEMY_SURVANT_LEVEL_GHOST = 15;
    public const int ENEMY_SURVANT_LEVEL_DRAGON = 20;
    public const int ENEMY_SURVANT_LEVEL_GOD = 25;

    // 奖励
    public const int REWARD_DIAMOND_BASE = 10;
    public const int REWARD_DIAMOND_BOSS_LEVEL = 5;
    public const int REWARD_DIAMOND_DEFEAT_EVERY_BOSS = 10;
    public const int REWARD_DIAMOND_BOSS_EXTRA_REWARD = 50;
}
