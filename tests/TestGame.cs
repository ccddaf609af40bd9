using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Loads the scene on fresh saved data kept in memory: a new player, or one with the given
/// checkpoint and diamonds. Random is seeded so runs repeat. Helpers reach the live units and lay
/// out the spell bar.
/// </summary>
public static class TestGame
{
    public static Scene Load(int checkpoint = 1, long diamonds = 0)
    {
        PlayerPrefs.FilePath = null;
        PlayerPrefs.DeleteAll();
        Random.InitState(7);
        if (checkpoint != 1)
        {
            UserManager.Instance.SetUserCheckPoint(checkpoint);
        }
        if (diamonds != 0)
        {
            UserManager.Instance.SetUserDiamond(diamonds);
        }
        return new Scene();
    }

    /// <summary>
    /// Starts the chosen stage and waits until the spell bar has settled.
    /// </summary>
    public static Scene StartStage(int stage = 1)
    {
        Scene scene = Load(stage);
        scene.Run("click start");
        scene.Wait(1);
        return scene;
    }

    /// <summary>
    /// Saves the level of one skill, as an upgrade would.
    /// </summary>
    public static void SetSavedSkillLevel(SkillEnum skill, int level)
    {
        UserInfo userInfo = JsonConvert.DeserializeObject<UserInfo>(PlayerPrefs.GetString("UserInfo"));
        userInfo.UserCurrentSkills[skill] = level;
        PlayerPrefs.SetString("UserInfo", JsonConvert.SerializeObject(userInfo));
    }

    public static PlayerControl Player()
    {
        return Object.FindObjectOfType<PlayerControl>();
    }

    public static EnemyControl[] Enemies()
    {
        return Object.FindObjectsOfType<EnemyControl>();
    }

    public static BlockSkillMono[] Blocks(Scene scene)
    {
        return scene.BlockContainer.GetComponentsInChildren<BlockSkillMono>().OrderBy(b => b.GetBlockSkill().GetIndex()).ToArray();
    }

    public static SkillEnum[] Bar(Scene scene)
    {
        return Blocks(scene).Select(b => (SkillEnum)b.GetBlockSkill().GetSkill().GetId()).ToArray();
    }

    /// <summary>
    /// Gives the settled bar's blocks these elements, left to right.
    /// </summary>
    public static void SetBar(Scene scene, params SkillEnum[] elements)
    {
        FieldInfo skill = typeof(BlockSkill).GetField("skill", BindingFlags.NonPublic | BindingFlags.Instance);
        BlockSkillMono[] blocks = Blocks(scene);
        for (int i = 0; i < elements.Length; i++)
        {
            skill.SetValue(blocks[i].GetBlockSkill(), SingletonMono<SkillManager>.Instance.GetSkill((int)elements[i]));
        }
    }

    /// <summary>
    /// Kills each enemy as it comes until the stage ends; returns whether it ended in time.
    /// </summary>
    public static bool KillAll(Scene scene, float seconds = 60)
    {
        return WaitUntil(scene, () =>
        {
            foreach (EnemyControl enemy in Enemies())
            {
                enemy.hp = 0;
            }
            return GameControl.isStageOver;
        }, seconds);
    }

    /// <summary>
    /// Spawns an enemy the way the spawner does.
    /// </summary>
    public static T Spawn<T>(EnemyType enemyType, float x) where T : ControlBase
    {
        return (T)SingletonMono<UnitManager>.Instance.GetUnit(enemyType).Create(new Vector3(x, 0, 0), enemyType);
    }

    /// <summary>
    /// Runs frames until the condition holds, at most the given seconds; returns whether it held.
    /// </summary>
    public static bool WaitUntil(Scene scene, System.Func<bool> condition, float seconds = 5)
    {
        for (float t = 0; t < seconds && !condition(); t += Scene.FrameStep)
        {
            scene.Frame();
        }
        return condition();
    }
}
