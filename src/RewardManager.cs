/*
 * Picks a stage reward by branching on the enemy spawner's game mode. Stage mode reads the stage
 * config and pays RepeatReward when the user's checkpoint is already past the stage, otherwise
 * Reward. Endless returns the current stage info's Reward, and any other mode gives 0.
 */
using UnityEngine;

public class RewardManager
{
    private static RewardManager instance;
    public static RewardManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new RewardManager();
            }
            return instance;
        }
    }
    /// <summary>
    /// Private constructor, so the only instance is the one Instance creates on first access.
    /// </summary>
    private RewardManager() { }

    public int GetReward(int stage)
    {
        var reward = 0;
        switch (EnemySpawner.instance.gameType)
        {
            case GameMode.Stage:
                reward = GetStageReward(stage);
                break;
            case GameMode.Endless:
                reward = GetEndlessReward(stage);
                break;
        }
        return reward;
    }

    public int GetStageReward(int stage)
    {
        //check first/repeat pass
        if (UserManager.Instance.GetCheckpoint() > stage)
        {
            // Stages are 1-based here: stage 3 reads stageInfos[2]. With checkpoint 5 and stage 3
            // this repeat branch runs. With checkpoint 3 and stage 3 the first-pass branch runs.
            var repeatReward = EnemySpawner.instance.stageConfig.stageInfos[stage - 1].RepeatReward;
            Debug.LogError("Repeat Reward:" + repeatReward);
            return repeatReward;
        }
        else
        {
            var firstReward = EnemySpawner.instance.stageConfig.stageInfos[stage - 1].Reward;
            Debug.LogError("First Reward:" + firstReward);
            return firstReward;
        }
    }

    public int GetEndlessReward(int level)
    {
        return EnemySpawner.instance.currentStageInfo.Reward;
    }
}
