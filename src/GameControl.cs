/*
 * Drives the game session. StartGame initializes the unit, skill and block-skill managers and both
 * spawners, and EndGame releases them. NextStage and RestartGame clear used skills and controls
 * before respawning. StageOver, StageClear and GameOver set the shared static isStageOver flag and
 * fire their matching event. GameMode is kept here and copied into the enemy spawner's gameType,
 * which RewardManager reads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameControl : SingletonMono<GameControl>
{
    public GameObject gameUI;

    /// <summary>
    /// Starts true, so play counts as over until StartGame, NextStage or RestartGame clears it.
    /// </summary>
    public static bool isStageOver = true;
    public System.Action onGameOver;
    public System.Action onStageOver;
    public System.Action onStageClear;

    public GameMode GameMode;

    public void Start()
    {
        ResourceManager.Instance.Init();
        UserManager.Instance.GetUserDiamond();
        AudioController.Instance?.BGMPlay("8-bit-water-stage-loop", 1f);
    }

    public void StartGame(GameMode gameMode = GameMode.Stage, int level = 0)
    {
        gameUI.gameObject.SetActive(true);
        isStageOver = false;
        UnitManager.Instance.Init();
        SkillManager.Instance.Init();
        BlockSkillManager.Instance.Init();
        // Combo skills are cleared on every start in any mode, but NextStage and RestartGame clear
        // them only in Stage mode, so Endless keeps combos across levels.
        SkillManager.Instance.ClearComboSkill();
        PlayerSpawner.Instance.StartGame();
        GameMode = gameMode;
        // gameType is assigned before StartGame(level) is called on the spawner.
        EnemySpawner.instance.gameType = gameMode;
        EnemySpawner.instance.StartGame(level);
    }

    public void EndGame()
    {
        UnitManager.Instance.Release();
        SkillManager.Instance.Release();
        BlockSkillManager.Instance.Release();
        PlayerSpawner.Instance.EndGame();
        EnemySpawner.instance.EndGame();
        isStageOver = true;
    }

    public void StageOver()
    {
        isStageOver = true;
        onStageOver?.Invoke();
    }

    public void StageClear()
    {
        isStageOver = true;
        onStageClear?.Invoke();
    }

    public void GameOver()
    {
        isStageOver = true;
        onGameOver?.Invoke();
    }

    public void NextStage()
    {
        isStageOver = false;
        SkillManager.Instance.RemoveAllUsedSkill();
        UnitManager.Instance.RemoveAllUsedControl();
        PlayerSpawner.Instance.RestartGame();
        EnemySpawner.instance.CreateNextLevelEnemy();
        if (GameMode == GameMode.Stage)
        {
            SkillManager.Instance.ClearComboSkill();
        }
    }

    public void RestartGame()
    {
        isStageOver = false;
        SkillManager.Instance.RemoveAllUsedSkill();
        UnitManager.Instance.RemoveAllUsedControl();
        PlayerSpawner.Instance.RestartGame();
        // Replays the spawner's currentLevel rather than advancing to the next one.
        EnemySpawner.instance.RestartGame(EnemySpawner.instance.currentLevel);
        if (GameMode == GameMode.Stage)
        {
            SkillManager.Instance.ClearComboSkill();
        }
    }

}
