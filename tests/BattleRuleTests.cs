using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// The rules the battle rests on: shield and health, buff order and vetoes, wave timers, the end of
/// a stage, rewards, the checkpoint and the endless scaling.
/// </summary>
public class BattleRuleTests
{
    [Fact]
    public void ShieldTakesShieldDamageAndTheRestComesOutOfHealth()
    {
        TestGame.StartStage();
        EnemyControl orc = TestGame.Enemies().Single();
        PlayerControl player = TestGame.Player();
        // With shield 50, the 80 shield damage empties the shield and its other 30 joins the 10 on
        // health: 300 - 10 - 30 = 260.
        orc.shield = 50;
        orc.TakeGetDemage(new DemageProcessorData(1, 10, player, orc, false, 80));
        Assert.Equal((260, 0f), (orc.hp, orc.shield));
        // With shield 100, the whole 80 stays on the shield (100 - 80 = 20) and only the 10
        // reaches health, so 260 becomes 250.
        orc.shield = 100;
        orc.TakeGetDemage(new DemageProcessorData(1, 10, player, orc, false, 80));
        Assert.Equal((250, 20f), (orc.hp, orc.shield));
        // With no shield, 400 damage takes 260 health to 0 rather than below it.
        orc.shield = 0;
        orc.TakeGetDemage(new DemageProcessorData(1, 400, player, orc));
        Assert.Equal(0, orc.hp);

        // An element shield moves other elements' damage onto the shield.
        orc.hp = 300;
        orc.shield = 100;
        BuffUtil.TakeBuff(orc, new IgnoreStoneShieldBuff(orc));
        // Element 1's 80 lands wholly on the shield (100 becomes 20, health stays 300); element
        // 3's 50 then goes straight to health (300 becomes 250) and the shield is untouched.
        DemageUtil.TakeDemage(orc, player, 80, 1);
        Assert.Equal((300, 20f), (orc.hp, orc.shield));
        DemageUtil.TakeDemage(orc, player, 50, 3);
        Assert.Equal((250, 20f), (orc.hp, orc.shield));
    }

    [Fact]
    public void BuffsRunByPriorityAndRefuseOrMergeIncomingBuffs()
    {
        Scene scene = TestGame.StartStage();
        EnemyControl orc = TestGame.Enemies().Single();
        PlayerControl player = TestGame.Player();
        BuffUtil.TakeBuff(player, new DecreaseDemageBuff(player, 5, 0.3f));
        BuffUtil.TakeBuff(player, new CounterAttackBuff(player, 5, 0.5f));
        // The decrease cuts the 100 by 30% to 70 (5000 becomes 4930); the counter returns 50% of
        // the full 100 to the orc (300 becomes 250).
        DemageUtil.TakeDemage(player, orc, 100, -1);
        Assert.Equal((4930, 250), (player.hp, orc.hp));

        // Invincible runs after the counter, which still answers the whole hit.
        BuffUtil.TakeBuff(player, new InvincibleBuff(player, 2));
        // Health stays at 4930 while the orc still loses 50 (250 becomes 200).
        DemageUtil.TakeDemage(player, orc, 100, -1);
        Assert.Equal((4930, 200), (player.hp, orc.hp));
        // While invincible, the incoming burn is refused, and the second Invincible adds its 3 to
        // the 2 left, giving rest time 5.
        BuffUtil.TakeBuff(player, new BurnBuff(player, orc, 5, 2, 20, 1));
        BuffUtil.TakeBuff(player, new InvincibleBuff(player, 3));
        IBuff invincible = player.GetBuffList().Single(b => b is InvincibleBuff);
        Assert.DoesNotContain(player.GetBuffList(), b => b is BurnBuff);
        Assert.Equal(5, invincible.GetRestTime());

        // Back-off buffs do not stack: after 0.3, 0.5 and 0.2, the single one left has rest time
        // 0.5, the largest.
        BuffUtil.TakeBuff(orc, new BackOffBuff(orc, 0.3f, 20));
        BuffUtil.TakeBuff(orc, new BackOffBuff(orc, 0.5f, 20));
        BuffUtil.TakeBuff(orc, new BackOffBuff(orc, 0.2f, 20));
        Assert.Equal(0.5f, orc.GetBuffList().Single(b => b is BackOffBuff).GetRestTime());
        // Dizzy durations add instead: 1 + 2 = 3.
        BuffUtil.TakeBuff(orc, new DizzyBuff(orc, 1));
        BuffUtil.TakeBuff(orc, new DizzyBuff(orc, 2));
        Assert.Equal(3, orc.GetBuffList().Single(b => b is DizzyBuff).GetRestTime());

        // Gaining Invincible strips the debuffs already on the orc; back-off (0.5 left) and dizzy
        // (3 left) could not have run out in the 0.04 seconds waited.
        BuffUtil.TakeBuff(orc, new InvincibleBuff(orc, 1));
        scene.Wait(0.04f);
        Assert.DoesNotContain(orc.GetBuffList(), b => (b.GetBuffEffectType() & BuffEffectType.Debuff) != 0);
    }

    [Fact]
    public void WaveEntryWaitsForItsStartTimeThenSpawnsEverySpan()
    {
        Scene scene = TestGame.Load();
        StageInfo stage = scene.EnemySpawner.stageConfig.stageInfos[0];
        // Stage 0's waves are swapped for this one entry before the start click, so it alone is
        // spawned.
        stage.Waves = new List<WaveInfo> { new WaveInfo { Monsters = new List<MonsterInfo> { new MonsterInfo((int)EnemyType.Orc, 2, 1, 0.5f) } } };
        scene.Run("click start");
        // The waits add up, so counts are read 1.4, 1.6, 2.1 and 3.1 seconds after the start
        // click: none yet, then the first orc, then the second, and still no third.
        int[] counts = new[] { 1.4f, 0.2f, 0.5f, 1 }.Select(t => { scene.Wait(t); return TestGame.Enemies().Length; }).ToArray();
        Assert.Equal(new[] { 0, 1, 2, 2 }, counts);
    }

    [Fact]
    public void EndlessLevelEighteenEndsLikeAnyOtherLevel()
    {
        Scene scene = TestGame.Load();
        scene.Run("click endlessMode");
        scene.Run("click start");
        Assert.True(TestGame.KillAll(scene));
        // Jumping the counter to 17 makes nextStage build level 18, the level this test is about.
        scene.EnemySpawner.currentLevel = 17;
        scene.Run("click nextStage");
        Assert.Equal(18, scene.EnemySpawner.currentLevel);
        Assert.True(TestGame.KillAll(scene));
        // Clearing level 18 in endless mode offers the next stage rather than the stage-clear
        // screen, as other levels do.
        Assert.True(scene.Battle.nextStageUI.activeSelf);
        Assert.False(scene.Battle.stageClearUI.activeSelf);
    }

    [Fact]
    public void StagePaysTheFirstRewardUntilPassedAndTheCheckpointOnlyMovesForward()
    {
        Scene scene = TestGame.StartStage(5);
        // Stage 5 still pays its first-clear 60, while stage 4 pays 10, which is also what stage 5
        // pays on the replay below.
        Assert.Equal(60, RewardManager.Instance.GetStageReward(5));
        Assert.Equal(10, RewardManager.Instance.GetStageReward(4));
        Assert.True(TestGame.KillAll(scene, 120));
        // The first clear adds 60 diamonds and puts the checkpoint at 6.
        Assert.Equal((60, 6), (UserManager.Instance.GetUserDiamond(), UserManager.Instance.GetCheckpoint()));

        // Back to the menu and start again; the assertion below shows this lands on level 5 once
        // more.
        scene.Run("click nextStage");
        scene.Run("click pause");
        scene.Run("click giveUp");
        scene.Run("click left");
        scene.Run("click start");
        Assert.Equal(5, scene.EnemySpawner.currentLevel);
        Assert.True(TestGame.KillAll(scene, 120));
        // The replay pays 10 (60 + 10 = 70), and the checkpoint stays at 6 instead of following
        // the replayed level.
        Assert.Equal((70, 6), (UserManager.Instance.GetUserDiamond(), UserManager.Instance.GetCheckpoint()));
    }

    /// <summary>
    /// Subclasses EnemyControl only to call its endless-mode formulas from the test.
    /// </summary>
    private class EndlessFormulas : EnemyControl
    {
        public int Blood(int level) => CaculateEnemyBlood(level);

        public (int, int) Dps(int level)
        {
            int min = 0;
            int max = 0;
            // The formula writes the damage range through the two ref arguments.
            CaculateEnemyDPS(level, ref min, ref max);
            return (min, max);
        }

        /// <summary>
        /// Counts distinct skills, so a skill picked twice counts once.
        /// </summary>
        public int SkillCount(int level) => CaculateEnemySkill(level).Distinct().Count();
    }

    [Fact]
    public void EndlessHpDamageSkillsFollowersAndRewardGrowWithTheLevel()
    {
        Scene scene = TestGame.Load();
        scene.Run("click endlessMode");
        scene.Run("click start");
        EndlessFormulas formulas = new UnityEngine.GameObject().AddComponent<EndlessFormulas>();
        Assert.Equal(new[] { 2000, 4800, 8200 }, new[] { 1, 5, 12 }.Select(formulas.Blood));
        // Only the upper bound of the damage range grows; the lower stays at 100 for levels 1, 5
        // and 40.
        Assert.Equal(new[] { (100, 100), (100, 400), (100, 1000) }, new[] { 1, 5, 40 }.Select(formulas.Dps));
        Assert.Equal(new[] { 2, 3, 10 }, new[] { 1, 5, 60 }.Select(formulas.SkillCount));

        // CreateNextLevelEnemy builds the level after currentLevel, so 4 gives level 5; the second
        // call below builds level 6.
        scene.EnemySpawner.currentLevel = 4;
        scene.EnemySpawner.CreateNextLevelEnemy();
        StageInfo level5 = scene.EnemySpawner.currentStageInfo;
        Assert.Equal(60, level5.Reward);
        // Follower counts are random, so only their range is checked: 20 to 39 at level 5, and 10
        // to 19 at level 6, whose reward falls back to 20.
        Assert.InRange(level5.Waves[0].Monsters[1].MonsterCount, 20, 39);
        scene.EnemySpawner.CreateNextLevelEnemy();
        StageInfo level6 = scene.EnemySpawner.currentStageInfo;
        Assert.Equal(20, level6.Reward);
        Assert.InRange(level6.Waves[0].Monsters[1].MonsterCount, 10, 19);
        EnemyType follower = (EnemyType)level6.Waves[0].Monsters[1].MonsterId;
        // The wave stores only the follower's type, so its EnemyLevel is read from the unit
        // UnitManager holds for that type.
        Assert.True(((EnemyControl)SingletonMono<UnitManager>.Instance.GetUnit(follower)).EnemyLevel <= EnemyLevel.Tiger);
    }
}
