/*
 * Runs enemy waves for a level. A stage is either taken from the configured list (Stage mode) or
 * generated (Endless mode), its waves are queued, and each wave is expanded into per-monster
 * target and timer lists keyed by monster id. Update advances those timers every frame and creates
 * an enemy whenever a monster entry's start delay and interval have both passed and its count is
 * not yet reached. Other code calls CheckEnemyLeft once per enemy removed; when the wave's total
 * reaches zero the next wave loads, and an empty queue hands control to GameControl as a clear or
 * an end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using Spine;
using Spine.Unity.Examples;
using Spine.Unity;
using Newtonsoft.Json;

public class EnemySpawner : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last EnemySpawner to wake is the one reached through it.
    /// </summary>
    public static EnemySpawner instance;
    public StageConfig stageConfig;
    /// <summary>
    /// Random horizontal jitter for each spawn; CreateStageEnemy draws an index from 0 to 3 here.
    /// </summary>
    public float[] enemySpawnPositionXOffset = new float[] { -0.2f, -0.1f, 0,  0.1f };

    /// <summary>
    /// Vertical jitter; the chosen value is also used as the spawned enemy's z.
    /// </summary>
    public float[] enemySpawnPositionYOffset = new float[] { -0.03f, 0.01f, 0.05f };

    public Transform enemySpawnPosition;
    public Transform enemyFarestPosition;
    public RawImage backgroundMap;
    public GameMode gameType;
    public StageInfo currentStageInfo;
    /// <summary>
    /// Set to -1 by EndGame; in Stage mode it is compared with the stage count to detect the final
    /// stage.
    /// </summary>
    public int currentLevel;


    /// <summary>
    /// Stage number to config entry, 1-based: stage 1 is stageInfos[0].
    /// </summary>
    Dictionary<int, StageInfo> stageDic = new Dictionary<int, StageInfo>();
    /// <summary>
    /// Enemies of the current wave not yet reported through CheckEnemyLeft; -1 while no wave is
    /// loaded, so a stray CheckEnemyLeft moves it to -2 instead of loading a wave.
    /// </summary>
    int waveCount =-1;
    Queue<WaveInfo> waveQueue = new Queue<WaveInfo>();
    Dictionary<int, List<int>> enemyCountDicModel = new Dictionary<int, List<int>>();    //每波次生成的敌人数量
    Dictionary<int, List<int>> enemyCountDic = new Dictionary<int, List<int>>();//当前波次敌人数量
    Dictionary<int, List<float>> startSpawnDicModel = new Dictionary<int, List<float>>(); //每波次敌人生成开始的时间
    Dictionary<int, List<float>> startSpawnDic = new Dictionary<int, List<float>>();//当前波次开始生成的时间
    Dictionary<int, List<float>> spawnSpanDicModel = new Dictionary<int, List<float>>();//每波次敌人生成开始的间隔时间
    Dictionary<int, List<float>> spawnSpanDic = new Dictionary<int, List<float>>();//当前开始生成的间隔时间


    public void Awake()
    {
        instance = this;
        InitAllStage();
    }
    /// <summary>
    /// Drops all per-wave state and pending waves; currentLevel and currentStageInfo are left as
    /// they are.
    /// </summary>
    void ClearBattleGround(){
        enemyCountDicModel.Clear();
        enemyCountDic.Clear();

        startSpawnDicModel.Clear();
        startSpawnDic.Clear();

        spawnSpanDicModel.Clear();
        spawnSpanDic.Clear();

        waveQueue.Clear();
    }
    /// <summary>
    /// Does not clear earlier state itself; LoadStage replaces the wave queue and LoadNextWave
    /// resets the per-wave dictionaries.
    /// </summary>
    public void StartGame(int level = 1)
    {
        currentLevel = level;
        LoadStage(currentLevel);

    }
    public void EndGame(){
        ClearBattleGround();
        currentLevel = -1;
    }
    public void RestartGame(int level = 1){
        ClearBattleGround();
        StartGame(level);
    }
    /// <summary>
    /// Advances one level; in Stage mode a level past the last config entry only logs an error and
    /// leaves nothing to spawn.
    /// </summary>
    public void CreateNextLevelEnemy()
    {
        ClearBattleGround();
        currentLevel++;
        LoadStage(currentLevel);
    }
    void InitAllStage(){
        for (int i = 0; i < stageConfig.stageInfos.Count; i++)
        {
            stageDic.Add(i + 1, stageConfig.stageInfos[i]);
        }
    }
    /// <summary>
    /// Enemy skill level and map are applied before the first wave is dequeued, and waveCount is
    /// reset so the previous wave's count cannot carry over.
    /// </summary>
    void LoadStage(int level = 1)
    {
        if (gameType == GameMode.Stage)
        {
            if (stageDic.ContainsKey(level))
            {
                currentStageInfo = stageDic[level];
            }
            else
            {
                // An unknown stage returns here, so currentStageInfo, the map and the wave queue
                // keep their previous values.
                Debug.LogError("This Stage do not exist: " + level);
                return;
            }
        }
        else if (gameType == GameMode.Endless)
        {
            currentStageInfo = GenerateRandomStage(level);
        }

        SingletonMono<SkillManager>.Instance.SetEnemySkillLevel(currentStageInfo.EnemySkillLevel);
        LoadStageMap(currentStageInfo.Map);

        waveCount = -1;
        waveQueue.Clear();
        for (int i = 0; i < currentStageInfo.Waves.Count; i++)
        {
            var tmpWaveInfo = currentStageInfo.Waves[i];
            waveQueue.Enqueue(tmpWaveInfo);
        }

        LoadNextWave();
    }
    void LoadStageMap(MapType mapType)
    {
        backgroundMap.texture = ResourceManager.Instance.LoadMap(mapType);
        ResourceManager.Instance.UnloadAsset();
    }
    /// <summary>
    /// Called once per stage from LoadStage and again whenever CheckEnemyLeft brings waveCount to
    /// zero.
    /// </summary>
    void LoadNextWave()
    {
        if (waveQueue.Count == 0)
        {
            // Only the last configured stage in Stage mode counts as a clear; Endless stages and
            // earlier stages end through StageEnd.
            if (stageDic.Count == currentLevel && gameType == GameMode.Stage)
            {
                StageClear();
                return;
            }
            StageEnd();
            return;
        }

        int sumCount = 0;
        var tmpWaveInfo = waveQueue.Dequeue();
        enemyCountDicModel.Clear();
        enemyCountDic.Clear();

        startSpawnDicModel.Clear();
        startSpawnDic.Clear();

        spawnSpanDicModel.Clear();
        spawnSpanDic.Clear();

        // Each monster entry appends one item to every one of the six lists under its id, so index
        // i refers to the same entry in all of them; two entries with id 5 give lists of length 2
        // under key 5.
        for (int i = 0; i < tmpWaveInfo.Monsters.Count; i++)
        {
            var tmpMonster = tmpWaveInfo.Monsters[i];
            sumCount = sumCount + tmpMonster.MonsterCount;

            if (!enemyCountDicModel.ContainsKey(tmpMonster.MonsterId))
            {
                enemyCountDicModel.Add(tmpMonster.MonsterId, new List<int> { tmpMonster.MonsterCount });
            }
            else
            {
                enemyCountDicModel[tmpMonster.MonsterId].Add(tmpMonster.MonsterCount);
            }

            //添加开始出怪时间
            if (!startSpawnDicModel.ContainsKey(tmpMonster.MonsterId))
            {
                startSpawnDicModel.Add(tmpMonster.MonsterId, new List<float> { tmpMonster.SpawnTime });
            }
            else
            {
                startSpawnDicModel[tmpMonster.MonsterId].Add(tmpMonster.SpawnTime);
            }

            //添加出怪间隔时间
            if (!spawnSpanDicModel.ContainsKey(tmpMonster.MonsterId))
            {
                spawnSpanDicModel.Add(tmpMonster.MonsterId, new List<float> { tmpMonster.SpawnTimeSpan });
            }
            else
            {
                spawnSpanDicModel[tmpMonster.MonsterId].Add(tmpMonster.SpawnTimeSpan);
            }

            if (!enemyCountDic.ContainsKey(tmpMonster.MonsterId))
            {
                enemyCountDic.Add(tmpMonster.MonsterId, new List<int> { 0 });
            }
            else
            {
                enemyCountDic[tmpMonster.MonsterId].Add(0);
            }

            if (!startSpawnDic.ContainsKey(tmpMonster.MonsterId))
            {
                startSpawnDic.Add(tmpMonster.MonsterId, new List<float> { 0 });
            }
            else
            {
                startSpawnDic[tmpMonster.MonsterId].Add(0);
            }

            if (!spawnSpanDic.ContainsKey(tmpMonster.MonsterId))
            {
                spawnSpanDic.Add(tmpMonster.MonsterId, new List<float> { 0 });
            }
            else
            {
                spawnSpanDic[tmpMonster.MonsterId].Add(0);
            }
        }
        // Example: entries of 1 and 6 monsters give waveCount 7, so the seventh CheckEnemyLeft
        // call loads the next wave.
        waveCount = sumCount;
    }
    /// <summary>
    /// StageEnd and StageClear differ only in which GameControl method they call; the wave queue is
    /// not touched.
    /// </summary>
    void StageEnd()
    {
        enemyCountDicModel.Clear();
        enemyCountDic.Clear();

        startSpawnDicModel.Clear();
        startSpawnDic.Clear();

        spawnSpanDicModel.Clear();
        spawnSpanDic.Clear();

        SingletonMono<GameControl>.Instance.StageOver();
    }
    void StageClear()
    {
        enemyCountDicModel.Clear();
        enemyCountDic.Clear();

        startSpawnDicModel.Clear();
        startSpawnDic.Clear();

        spawnSpanDicModel.Clear();
        spawnSpanDic.Clear();

        SingletonMono<GameControl>.Instance.StageClear();
    }
    /// <summary>
    /// Called once for each enemy of the current wave that is gone; the wave advances only when the
    /// count hits exactly zero.
    /// </summary>
    public void CheckEnemyLeft()
    {
        waveCount--;
        if (waveCount == 0)
        {
            LoadNextWave();
        }
    }
    /// <summary>
    /// Every frame all start timers grow by deltaTime; once an entry's timer passes its SpawnTime
    /// its interval timer grows too, and each time that exceeds SpawnTimeSpan it is reset and one
    /// enemy is created if the entry is still below its count. Example: SpawnTime 2, SpawnTimeSpan
    /// 0.5, count 3 spawns near 2.5 s, 3 s and 3.5 s after the wave loads.
    /// </summary>
    void Update()
    {
        //计算出生的时间
        foreach (var item in startSpawnDicModel)
        {
            for (int j = 0; j < item.Value.Count; j++)
            {
                // These timers keep growing after spawning finishes; they are only compared with
                // SpawnTime.
                startSpawnDic[item.Key][j] += Time.deltaTime;
            }
        }

        //计算创建的时间
        foreach (var item in startSpawnDicModel)
        {
            for (int i = 0; i < item.Value.Count; i++)
            {
                //获取出生时间
                float startTime = startSpawnDicModel[item.Key][i];

                //确认出生的时间是否出生了
                if (startSpawnDic[item.Key][i] > startTime)
                {
                    // 计算出生的时间单位 为下面服务
                    var tmpSpawnSpan = spawnSpanDic[item.Key][i] += Time.deltaTime; ;
                    //找到创建间隔的时间
                    foreach (var tmpSpawnSpanDicModel in spawnSpanDicModel)
                    {
                        // Only the entry with the same id matches, so this loop reads
                        // spawnSpanDicModel[item.Key][i].
                        if (item.Key == tmpSpawnSpanDicModel.Key)
                        {
                            var modelTimespan = spawnSpanDicModel[tmpSpawnSpanDicModel.Key][i];
                            if (tmpSpawnSpan > modelTimespan)
                            {
                                // The timer is reset even after the target count is reached, so
                                // later ticks cycle without creating anything.
                                spawnSpanDic[item.Key][i] = 0;

                                var TmpCount = enemyCountDic[item.Key][i];
                                var TmpCountModel = enemyCountDicModel[item.Key][i];

                                if (TmpCount < TmpCountModel)
                                {
                                    CreateStageEnemy(item.Key);
                                    enemyCountDic[item.Key][i]++;
                                }
                            }
                        }

                    }

                }
 
            }
            
        }
    }
    /// <summary>
    /// unitid is a monster id and is cast straight to EnemyType both to fetch the unit and to
    /// create it.
    /// </summary>
    void CreateStageEnemy(int unitid)
    {
        ControlBase tmpEnemy = SingletonMono<UnitManager>.Instance.GetUnit((EnemyType)unitid);

        // The anchor goes to screen space and back through the first Camera found, then gets
        // random X and Y offsets; z is set to the Y offset, not the anchor's z.
        Vector3 tmpPosition = FindObjectOfType<Camera>().WorldToScreenPoint(enemySpawnPosition.position);
        tmpPosition = FindObjectOfType<Camera>().ScreenToWorldPoint(tmpPosition);
        float tmpXOffset = enemySpawnPositionXOffset[UnityEngine.Random.Range(0, 4)];
        float tmpYOffset = enemySpawnPositionYOffset[UnityEngine.Random.Range(0, enemySpawnPositionYOffset.Length)];
        Vector3 enemyPosition = new Vector3(tmpPosition.x + tmpXOffset, tmpPosition.y + tmpYOffset, tmpYOffset);

        tmpEnemy.Create(enemyPosition, (EnemyType)unitid);
    }

    public int GetLevel()
    {
        return currentLevel;
    }


    #region 随机关卡
    /// <summary>
    /// Builds a one-wave stage: a single TuTou at time 0 with no interval, plus a randomly typed
    /// group from CaculateSurvant.
    /// </summary>
    StageInfo GenerateRandomStage(int level)
    {
        // Reward adds to the base, on levels divisible by REWARD_DIAMOND_BOSS_LEVEL, the integer
        // quotient level / REWARD_DIAMOND_BOSS_LEVEL times REWARD_DIAMOND_BOSS_EXTRA_REWARD, and
        // on other levels that quotient times REWARD_DIAMOND_DEFEAT_EVERY_BOSS; level 2 ×
        // REWARD_DIAMOND_BOSS_LEVEL gives base + 2 × REWARD_DIAMOND_BOSS_EXTRA_REWARD. Map is
        // drawn among the first N integer values, N being the count of MapType names, and skill
        // level rises by one every ENEMY_SKILL_LEVEL_BOSSLEVEL levels, clamped to the min and max.
        StageInfo result = new StageInfo
        {
            Reward = BattleConst.REWARD_DIAMOND_BASE + (level % BattleConst.REWARD_DIAMOND_BOSS_LEVEL == 0 ? level /BattleConst.REWARD_DIAMOND_BOSS_LEVEL * BattleConst.REWARD_DIAMOND_BOSS_EXTRA_REWARD : level / BattleConst.REWARD_DIAMOND_BOSS_LEVEL * BattleConst.REWARD_DIAMOND_DEFEAT_EVERY_BOSS),
            Map = (MapType)UnityEngine.Random.Range(0, System.Enum.GetNames(typeof(MapType)).Length),
            EnemySkillLevel = Mathf.Clamp(BattleConst.ENEMY_SKILL_LEVEL_MIN + level / BattleConst.ENEMY_SKILL_LEVEL_BOSSLEVEL, BattleConst.ENEMY_SKILL_LEVEL_MIN, BattleConst.ENEMY_SKILL_LEVEL_MAX) ,
        };
        result.Waves = new List<WaveInfo>{
            new WaveInfo
            {
                Monsters = new List<MonsterInfo> {
                new MonsterInfo((int)EnemyType.TuTou,1,0,0),
                CaculateSurvant(level)
                }
            },
        };
        return result;
    }

    MonsterInfo CaculateSurvant(int level)
    {
        // Integer Random.Range excludes its upper bound, so the base count lies in
        // ENEMY_SURVANT_MIN to ENEMY_SURVANT_MAX - 1; from ENEMY_SURVANT_BOSS_LEVEL onward each
        // multiple of it adds ENEMY_SURVANT_BOSS_LEVEL_MIN to ENEMY_SURVANT_BOSS_LEVEL_MAX more,
        // the +1 making that max inclusive.
        int count = UnityEngine.Random.Range(BattleConst.ENEMY_SURVANT_MIN, BattleConst.ENEMY_SURVANT_MAX) + (level >= BattleConst.ENEMY_SURVANT_BOSS_LEVEL && level % BattleConst.ENEMY_SURVANT_BOSS_LEVEL == 0 ? UnityEngine.Random.Range(BattleConst.ENEMY_SURVANT_BOSS_LEVEL_MIN, BattleConst.ENEMY_SURVANT_BOSS_LEVEL_MAX +1) : 0);
        EnemyType enemyType = caculateEnemyType(level);
        UnityEngine.Debug.Log($"生成随从个数:{count} 随从类型:{enemyType}");
        // These start 2 s after the wave loads and spawn one every 0.5 s.
        return new MonsterInfo((int)enemyType, count,2f,0.5f);
    }

    EnemyType caculateEnemyType(int level)
    {
        // Each threshold raises the cap by one tier: below ENEMY_SURVANT_LEVEL_WOLF the cap is
        // Wolf, from there up to ENEMY_SURVANT_LEVEL_TIGER it is Tiger, and so on, reaching God at
        // ENEMY_SURVANT_LEVEL_DRAGON and above.
        EnemyLevel maxLevel = EnemyLevel.Wolf;
        if (level < BattleConst.ENEMY_SURVANT_LEVEL_WOLF)
        {
            maxLevel = EnemyLevel.Wolf;
        }
        else if (level >= BattleConst.ENEMY_SURVANT_LEVEL_WOLF && level < BattleConst.ENEMY_SURVANT_LEVEL_TIGER)
        {
            maxLevel = EnemyLevel.Tiger;
        }else if (level >= BattleConst.ENEMY_SURVANT_LEVEL_TIGER && level < BattleConst.ENEMY_SURVANT_LEVEL_GHOST)
        {
            maxLevel = EnemyLevel.Ghost;
        }
        else if (level >= BattleConst.ENEMY_SURVANT_LEVEL_GHOST && level < BattleConst.ENEMY_SURVANT_LEVEL_DRAGON)
        {
            maxLevel = EnemyLevel.Dragon;
        }
        else
        {
            maxLevel = EnemyLevel.God;
        }
        EnemyType enemyType;
        // Draws types 0 to 12 until one whose EnemyControl EnemyLevel is at most the cap, so the
        // result is uniform among the qualifying types.
        do
        {
            enemyType = (EnemyType)UnityEngine.Random.Range(0, 13);
        } while ((SingletonMono<UnitManager>.Instance.GetUnit(enemyType) as EnemyControl).EnemyLevel > maxLevel);
        return enemyType;
    }
    #endregion
}

/// <summary>
/// One spawn entry of a wave: SpawnTime is the delay in seconds after the wave loads before
/// spawning may start, SpawnTimeSpan the seconds between spawns, MonsterCount the total to create.
/// </summary>
[System.Serializable]
public class MonsterInfo
{

    public int MonsterId;
    public int MonsterCount;
    public float SpawnTime;
    public float SpawnTimeSpan;
    public MonsterInfo(int id, int count, float spawnTime, float spawnTimeSpan)
    {
        MonsterId = id;
        MonsterCount = count;
        SpawnTime = spawnTime;
        SpawnTimeSpan = spawnTimeSpan;
    }
}
