/*
 * Builds the stage configuration by reading StageConst fields through reflection instead of
 * referencing them directly. Stages run from 1 to MAX_STAGE; in each, waves and then monsters are
 * counted upward until a constant ending in _ID is missing, so the numbering must run without
 * gaps. Rewards come from BattleConst. Const returns null for a missing name, which the loops use
 * to stop and the level uses to fall back.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the StageConfig asset from StageConst's constants, read by name: stage 1 is STAGE_00 and
/// stages 2 to 18 are STAGE_02 to STAGE_18 (STAGE_01 has no constants). A stage without a LEVEL
/// constant uses the lowest enemy skill level.
/// </summary>
public static class StageData
{
    public static StageConfig Load()
    {
        StageConfig stageConfig = ScriptableObject.CreateInstance<StageConfig>();
        stageConfig.stageInfos = new List<StageInfo>();
        for (int stage = 1; stage <= StageConst.MAX_STAGE; stage++)
        {
            string prefix = string.Format("STAGE_{0:00}", stage == 1 ? 0 : stage);
            // Reward is the base plus a bonus: on a stage that is a multiple of
            // REWARD_DIAMOND_BOSS_LEVEL, the number of bosses so far times
            // REWARD_DIAMOND_BOSS_EXTRA_REWARD, otherwise the number of bosses passed times
            // REWARD_DIAMOND_DEFEAT_EVERY_BOSS. If the boss level were 5, stage 10 would add 2
            // extra rewards and stage 7 one per-boss amount.
            StageInfo stageInfo = new StageInfo
            {
                Map = (MapType)Const(prefix + "_MAP"),
                EnemySkillLevel = (int)(Const(prefix + "_LEVEL") ?? BattleConst.ENEMY_SKILL_LEVEL_MIN),
                Reward = BattleConst.REWARD_DIAMOND_BASE + (stage % BattleConst.REWARD_DIAMOND_BOSS_LEVEL == 0
                    ? stage / BattleConst.REWARD_DIAMOND_BOSS_LEVEL * BattleConst.REWARD_DIAMOND_BOSS_EXTRA_REWARD
                    : stage / BattleConst.REWARD_DIAMOND_BOSS_LEVEL * BattleConst.REWARD_DIAMOND_DEFEAT_EVERY_BOSS),
                RepeatReward = BattleConst.REWARD_DIAMOND_BASE,
                Waves = new List<WaveInfo>(),
            };
            // A wave exists while its first monster has an _ID constant; if wave 3 has none, wave
            // 4 is never read.
            for (int wave = 1; Const(Entry(prefix, wave, 1) + "_ID") != null; wave++)
            {
                WaveInfo waveInfo = new WaveInfo { Monsters = new List<MonsterInfo>() };
                for (int monster = 1; Const(Entry(prefix, wave, monster) + "_ID") != null; monster++)
                {
                    string entry = Entry(prefix, wave, monster);
                    // Unboxing needs the exact declared type, so _ID and _COUNT must be int
                    // constants and both spawn-time constants float, or the cast throws
                    // InvalidCastException.
                    waveInfo.Monsters.Add(new MonsterInfo((int)Const(entry + "_ID"), (int)Const(entry + "_COUNT"),
                        (float)Const(entry + "_SPAWN_TIME"), (float)Const(entry + "_SPAWN_TIME_SPAN")));
                }
                stageInfo.Waves.Add(waveInfo);
            }
            stageConfig.stageInfos.Add(stageInfo);
        }
        return stageConfig;
    }

    private static string Entry(string prefix, int wave, int monster)
    {
        // Gives names such as "STAGE_02_WAVE_01_MONSTER_03"; both numbers are padded to two
        // digits.
        return string.Format("{0}_WAVE_{1:00}_MONSTER_{2:00}", prefix, wave, monster);
    }

    private static object Const(string name)
    {
        // Const fields count as public static fields, so GetField finds them, and GetValue(null)
        // reads them with no instance.
        FieldInfo field = typeof(StageConst).GetField(name, BindingFlags.Public | BindingFlags.Static);
        return field == null ? null : field.GetValue(null);
    }
}
