/*
 * Drives whole battles through TestGame and Scene. Each test starts a stage or loads the entry
 * screen, then advances time with Wait, Frame or WaitUntil and pokes units or buffs directly. It
 * then asserts on unit fields, spawned SkillMono objects, UI panels and the saved user data.
 * Scene.Run takes text commands such as clicks, network switches and touches, and Describe returns
 * a text dump of the screen that the tests search. GameControl.isStageOver and
 * UserManager.Instance are read across several clicks within one test, so the order of the clicks
 * is part of what each test checks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Units and the battle, from the start: waves, enemies, buffs, stage end and clear, defeat, pause,
/// endless, the CatWall and the trail.
/// </summary>
public class BattleTests
{
    [Fact]
    public void WaveSpawnsOnItsTimesAndEnemiesWalkToThePlayerAndHitIt()
    {
        // Stage 2's first wave: five orcs, one every 4 seconds, stronger by one stage step.
        Scene scene = TestGame.StartStage(2);
        // Nothing is spawned at load. Because Single holds at 3.2 seconds, exactly one orc has
        // appeared by then.
        Assert.Empty(TestGame.Enemies());
        scene.Wait(3.2f);
        EnemyControl orc = TestGame.Enemies().Single();
        // 330 is the stage-2 orc's max hp, the value the spawner gives after its stage step.
        Assert.Equal(330, orc.maxHp);
        // Enemies appear between x 0.6 and 1. A transform.right of -1 on x means they face left,
        // toward the player.
        Assert.InRange(orc.transform.position.x, 0.6f, 1f);
        Assert.Equal(-1, orc.transform.right.x, 3);
        // Four more seconds bring the second of the five orcs.
        scene.Wait(4);
        Assert.Equal(2, TestGame.Enemies().Length);

        PlayerControl player = TestGame.Player();
        float x = orc.transform.position.x;
        // WaitUntil returns a bool, so a condition that never holds within the 15-second bound
        // fails the Assert instead of looping.
        Assert.True(TestGame.WaitUntil(scene, () => player.hp < 5000, 15));
        Assert.True(orc.transform.position.x < x);
        // The orc halts within 0.08 to the right of the player rather than walking through it.
        Assert.InRange(orc.transform.position.x, player.transform.position.x, player.transform.position.x + 0.08f);
        // One orc hit takes 33, so 5000 becomes 4967. The text shows that number and the slider
        // shows hp over max, 4967/5000 = 0.9934.
        Assert.Equal(5000 - 33, player.hp);
        Assert.Equal("4967", scene.Battle.PlayerHpText.text);
        Assert.Equal(4967 / 5000f, scene.Battle.PlayerHpSlider.value, 4);
    }

    [Fact]
    public void ArcherShootsArrowsAndTheGoblinStrikesOnceAndDies()
    {
        Scene scene = TestGame.StartStage();
        PlayerControl player = TestGame.Player();
        ArcherEnemyControl archer = TestGame.Spawn<ArcherEnemyControl>(EnemyType.Archer, 0.3f);
        Assert.True(TestGame.WaitUntil(scene, () => Object.FindObjectsOfType<SkillMono>().Any()));
        // The archer's arrow moves left at speed 1.
        Assert.Equal(-1, Object.FindObjectOfType<SkillMono>().GetComponent<Rigidbody>().velocity.x, 3);
        Assert.True(TestGame.WaitUntil(scene, () => player.hp < 5000));
        // One arrow costs 40 hp.
        Assert.Equal(5000 - 40, player.hp);
        // Zero hp takes the archer out, so no more arrows land while the goblin part runs.
        archer.hp = 0;

        DestructGoblinEnemy goblin = TestGame.Spawn<DestructGoblinEnemy>(EnemyType.DestructGoblin, -0.5f);
        // The goblin removes itself after its strike. Unity's == null is true for a destroyed
        // object.
        Assert.True(TestGame.WaitUntil(scene, () => goblin == null));
        // One more frame lets the goblin's 100 land, for 140 lost in all.
        scene.Frame();
        Assert.Equal(5000 - 40 - 100, player.hp);
    }

    /// <summary>
    /// DummyKing is the only boss of the three that keeps a stun. None of them keeps a knock-back.
    /// </summary>
    [Theory]
    [InlineData(EnemyType.Dragon, false)]
    [InlineData(EnemyType.DummyKing, true)]
    [InlineData(EnemyType.DemonKing, false)]
    public void BossCastsItsSkillsAndShrugsOffControlAsItsBuffsSay(EnemyType boss, bool takesStun)
    {
        Scene scene = TestGame.StartStage();
        EnemyControl enemy = TestGame.Spawn<EnemyControl>(boss, 0.9f);
        // Zero move speed keeps the boss in place for the up-to-60-second wait for a skill whose
        // caster is this boss.
        enemy.normalMoveSpeed = 0;
        BuffUtil.TakeBuff(enemy, new BackOffBuff(enemy, 1, 20));
        BuffUtil.TakeBuff(enemy, new DizzyBuff(enemy, 1));
        Assert.DoesNotContain(enemy.GetBuffList(), b => b is BackOffBuff);
        Assert.Equal(takesStun, enemy.GetBuffList().Any(b => b is DizzyBuff));

        Assert.True(TestGame.WaitUntil(scene, () => Object.FindObjectsOfType<SkillMono>().Any(s => s.skill.GetCaster() == enemy), 60));
    }

    [Fact]
    public void BurnStunSlowAndKnockBackActWhileTheyLastAndShowTheirEffects()
    {
        Scene scene = TestGame.StartStage();
        EnemyControl orc = TestGame.Enemies().Single();
        PlayerControl player = TestGame.Player();

        // The first tick takes 20, so 300 becomes 280.
        BuffUtil.TakeBuff(orc, new BurnBuff(orc, player, 2.5f, 2, 20, 1f));
        Assert.True(TestGame.WaitUntil(scene, () => orc.hp < 300));
        Assert.Equal(280, orc.hp);
        // Buff effects are found by the name prefix of their spawned object.
        Assert.NotNull(Object.FindObjectsOfType<Transform>().FirstOrDefault(t => t.name.StartsWith("SkillEffect/BuffEffect/Burn")));
        scene.Wait(2);
        // Two seconds later hp is 260. By then the 2.5-second burn has ended and its effect object
        // is gone.
        Assert.Equal(260, orc.hp);
        Assert.Null(Object.FindObjectsOfType<Transform>().FirstOrDefault(t => t.name.StartsWith("SkillEffect/BuffEffect/Burn")));

        BuffUtil.TakeBuff(orc, new DizzyBuff(orc, 1));
        // A frame lets the stun take hold before the position is sampled.
        scene.Frame();
        float x = orc.transform.position.x;
        scene.Wait(0.5f);
        // Half a second into the one-second stun the orc has not moved. A second later, 1.5
        // seconds in, it walks left again.
        Assert.Equal(x, orc.transform.position.x);
        scene.Wait(1);
        Assert.True(orc.transform.position.x < x);

        BuffUtil.TakeBuff(orc, new DecreaseSpeedBuff(orc, 1, 0.5f));
        scene.Frame();
        // The slow halves moveSpeed but leaves normalMoveSpeed as the base it is taken from.
        Assert.Equal(orc.normalMoveSpeed * 0.5f, orc.moveSpeed);

        x = orc.transform.position.x;
        BuffUtil.TakeBuff(orc, new BackOffBuff(orc, 0.3f, 20));
        scene.Wait(0.3f);
        // Knock-back pushes the orc right, against its walk, by more than 0.4 in 0.3 seconds.
        Assert.True(orc.transform.position.x > x + 0.4f);

        // The player's queue is cleared by a stun once its own immunity is gone.
        player.GetBuffList().Clear();
        // Two casts of skill 1 are queued before the stun.
        player.CastSkill(1);
        player.CastSkill(1);
        BuffUtil.TakeBuff(player, new DizzyBuff(player, 1));
        scene.Frame();
        // CheckQueue is false once the stun has emptied the queue.
        Assert.False(player.CheckQueue());
    }

    [Fact]
    public void LifestealHealsTheCasterByAShareOfItsHits()
    {
        Scene scene = TestGame.StartStage();
        PlayerControl player = TestGame.Player();
        EnemyControl orc = TestGame.Enemies().Single();
        player.hp = 1000;
        BuffUtil.TakeBuff(player, new SuckBuff(player, 5, 0.2f));
        // An 80 hit with a 0.2 share heals 16, so 1000 becomes 1016. It is credited at once,
        // before any frame; the Suck effect object appears only after a frame.
        DemageUtil.TakeDemage(orc, player, 80, 1);
        Assert.Equal(1016, player.hp);
        scene.Frame();
        Assert.NotNull(Object.FindObjectsOfType<Transform>().FirstOrDefault(t => t.name.StartsWith("SkillEffect/BuffEffect/Suck")));
    }

    [Fact]
    public void LastEnemyOfAWaveLoadsTheNextAndTheLastWaveEndsTheStageWithItsReward()
    {
        Scene scene = TestGame.StartStage();
        // Killing the only enemy of wave 1 loads wave 2. Seven seconds later two of its enemies
        // are out.
        TestGame.Enemies().Single().hp = 0;
        scene.Wait(7);
        Assert.Equal(2, TestGame.Enemies().Length);
        // The stage is not over between waves.
        Assert.False(GameControl.isStageOver);

        // KillAll reports whether the remaining waves were cleared.
        Assert.True(TestGame.KillAll(scene));
        Assert.True(scene.Battle.nextStageUI.activeSelf);
        // The panel shows the 10-diamond reward. It is banked at once, and the checkpoint advances
        // to 2.
        Assert.Equal("x10", scene.Battle.DiamondCount.text);
        Assert.Equal("领取30水晶", scene.Battle.AdRewardText.text);
        Assert.Equal(10, UserManager.Instance.GetUserDiamond());
        Assert.Equal(2, UserManager.Instance.GetCheckpoint());

        scene.Run("click nextStage");
        Assert.False(scene.Battle.nextStageUI.activeSelf);
        // The click moves the spawner to level 2 at once. The stage label updates only after a
        // frame, and the player is back at full hp.
        Assert.Equal(2, scene.EnemySpawner.currentLevel);
        scene.Frame();
        Assert.Equal("当前关卡: 2", scene.Battle.stageName.text);
        Assert.Equal(5000, TestGame.Player().hp);
    }

    [Fact]
    public void NextStageAdBanksTwiceTheRewardMoreUnlessTheNetworkIsOff()
    {
        Scene scene = TestGame.StartStage();
        Assert.True(TestGame.KillAll(scene));
        // With the network off, the ad click shows a toast, leaves the panel open and banks
        // nothing.
        scene.Run("network off");
        scene.Run("click nextStageAd");
        Assert.Contains("toasts: 无法连接到网络", scene.Describe());
        Assert.True(scene.Battle.nextStageUI.activeSelf);
        Assert.Equal(10, UserManager.Instance.GetUserDiamond());

        scene.Run("network on");
        scene.Run("click nextStageAd");
        // With the network on, the ad adds twice the reward: 10 + 2 × 10 = 30. It then moves on to
        // level 2 like the plain button.
        Assert.Equal(30, UserManager.Instance.GetUserDiamond());
        Assert.False(scene.Battle.nextStageUI.activeSelf);
        Assert.Equal(2, scene.EnemySpawner.currentLevel);

        // The next clear panel is not left locked by the watched ad.
        Assert.True(TestGame.KillAll(scene));
        // The plain button on the next clear still works and moves to level 3.
        scene.Run("click nextStage");
        Assert.Equal(3, scene.EnemySpawner.currentLevel);
    }

    [Fact]
    public void LastStageClearsTheGameAndItsAdBanksTwiceMore()
    {
        // Stage 18 is cleared with the stage-clear panel rather than the next-stage panel.
        Scene scene = TestGame.StartStage(18);
        Assert.True(TestGame.KillAll(scene));
        Assert.True(scene.Battle.stageClearUI.activeSelf);
        Assert.False(scene.Battle.nextStageUI.activeSelf);
        Assert.Equal("x40", scene.Battle.StageClearDiamondCount.text);
        // The 40-diamond clear reward is banked before any ad.
        Assert.Equal(40, UserManager.Instance.GetUserDiamond());
        scene.Run("network off");
        scene.Run("click stageClearAd");
        Assert.Contains("toasts: 无法连接到网络", scene.Describe());
        Assert.True(scene.Battle.stageClearUI.activeSelf);
        scene.Run("network on");
        scene.Run("click stageClearAd");
        // The ad banks twice more, 40 + 2 × 40 = 120, and returns to the entry screen, which shows
        // the new total.
        Assert.Equal(120, UserManager.Instance.GetUserDiamond());
        string shown = scene.Describe();
        Assert.StartsWith("screen: entry", shown);
        Assert.Contains("Diamonds 120", shown);

        // Starting again from the entry screen and clearing once more, the OK button goes back to
        // the entry screen. The player object is gone a frame later.
        scene.Run("click start");
        Assert.True(TestGame.KillAll(scene));
        scene.Run("click stageClearOk");
        scene.Frame();
        Assert.True(scene.UI.entryUI.activeSelf);
        Assert.Null(TestGame.Player());
    }

    [Fact]
    public void PlayerAtZeroHpEndsTheGameAndRestartReplaysTheLevel()
    {
        Scene scene = TestGame.StartStage(2);
        TestGame.Player().hp = 0;
        // Zero hp is noticed on the next frame, which opens the defeat panel and sets the
        // stage-over flag.
        scene.Frame();
        Assert.True(scene.Battle.StageDefeatUI.activeSelf);
        Assert.True(GameControl.isStageOver);

        // Restart replays the same level, 2, with the player at 5000.
        scene.Run("click defeatRestart");
        scene.Frame();
        Assert.False(scene.Battle.StageDefeatUI.activeSelf);
        Assert.Equal(2, scene.EnemySpawner.currentLevel);
        Assert.Equal(5000, TestGame.Player().hp);
        TestGame.Player().hp = 0;
        scene.Frame();
        // The ad restart also clears the stage-over flag and restores hp.
        scene.Run("click defeatAdRestart");
        scene.Frame();
        Assert.False(GameControl.isStageOver);
        Assert.Equal(5000, TestGame.Player().hp);

        TestGame.Player().hp = 0;
        scene.Frame();
        // OK on the defeat panel returns to the entry screen.
        scene.Run("click defeatOk");
        Assert.True(scene.UI.entryUI.activeSelf);

        scene.Run("click endlessMode");
        scene.Run("click start");
        TestGame.Player().hp = 0;
        scene.Frame();
        // In endless mode, death opens the game-over panel instead of the defeat panel.
        Assert.True(scene.Battle.GameOverUI.activeSelf);
        scene.Run("click gameOverOk");
        Assert.True(scene.UI.entryUI.activeSelf);
    }

    [Fact]
    public void PauseStopsTimeAndGesturesAndGiveUpReturnsToTheStart()
    {
        Scene scene = TestGame.StartStage();
        EnemyControl orc = TestGame.Enemies().Single();
        scene.Run("click pause");
        float x = orc.transform.position.x;
        SkillEnum[] bar = TestGame.Bar(scene);
        // A gesture made while paused leaves the bar as it was.
        scene.Gesture(bar[0].ToString());
        scene.Wait(1);
        // With time stopped, the orc does not move during the one-second wait.
        Assert.Equal(x, orc.transform.position.x);
        Assert.Equal(bar, TestGame.Bar(scene));

        scene.Run("click resume");
        scene.Wait(1);
        Assert.True(orc.transform.position.x < x);
        scene.Run("click pause");
        // Giving up returns to the entry screen, marks the stage over and removes the enemies
        // after a frame.
        scene.Run("click giveUp");
        scene.Frame();
        Assert.True(scene.UI.entryUI.activeSelf);
        Assert.True(GameControl.isStageOver);
        Assert.Empty(TestGame.Enemies());
    }

    [Fact]
    public void EndlessLevelIsOneLeaderAndItsFollowersThenTheNextLevel()
    {
        Scene scene = TestGame.Load();
        scene.Run("click endlessMode");
        scene.Run("click start");
        // An endless level has a single wave, and its second monster entry is the follower group
        // of 10 to 19.
        MonsterInfo followers = scene.EnemySpawner.currentStageInfo.Waves.Single().Monsters[1];
        Assert.InRange(followers.MonsterCount, 10, 19);
        // The wait grows by 0.55 seconds per follower, so every follower has spawned before the
        // count is checked.
        scene.Wait(2.5f + followers.MonsterCount * 0.55f);
        EnemyControl[] enemies = TestGame.Enemies();
        Assert.Equal(1 + followers.MonsterCount, enemies.Length);
        // The leader has 2000 max hp on level 1 and 2200 on level 2.
        Assert.Equal(2000, enemies.OfType<EndlessEnemy>().Single().maxHp);
        // Every follower is of the Wolf level.
        Assert.All(enemies.Where(e => !(e is EndlessEnemy)), e => Assert.Equal(EnemyLevel.Wolf, e.EnemyLevel));

        Assert.True(TestGame.KillAll(scene));
        // An endless clear also banks 10 diamonds.
        Assert.Equal(10, UserManager.Instance.GetUserDiamond());
        scene.Run("click nextStage");
        scene.Frame();
        Assert.Equal(2, scene.EnemySpawner.currentLevel);
        Assert.Equal(2200, TestGame.Enemies().OfType<EndlessEnemy>().Single().maxHp);
    }

    [Fact]
    public void CatWallJoinsItsSideShowsItsHpChangesAndLeavesAtZero()
    {
        Scene scene = TestGame.StartStage();
        // The gift charges the combos, so combo 17 can be cast.
        SingletonMono<SkillManager>.Instance.FinalSkillGift(12);
        TestGame.Player().CastSkill(17);
        scene.Wait(0.3f);
        CatWallControl wall = Object.FindObjectOfType<CatWallControl>();
        EnemyControl orc = TestGame.Enemies().Single();
        // The wall joins the units the orc fights against.
        Assert.Contains(wall, SingletonMono<UnitManager>.Instance.GetAgainstUnit(orc));
        ShootTextProController floating = wall.GetComponent<ShootTextProController>();
        // Its floating text shows the 1500 it starts with.
        Assert.Equal(new[] { "+1500" }, floating.Texts);

        Assert.True(TestGame.WaitUntil(scene, () => wall.hp < 1500, 20));
        // A hit on the wall shows as -30.
        Assert.Equal("-30", floating.Texts.Last());
        wall.hp = 0;
        scene.Wait(0.1f);
        // At zero hp the wall is deactivated within 0.1 seconds and leaves the orc's list of
        // targets.
        Assert.False(wall.gameObject.activeSelf);
        Assert.DoesNotContain(wall, SingletonMono<UnitManager>.Instance.GetAgainstUnit(orc));
    }

    [Fact]
    public void TrailFollowsATouchAndHidesWhenItEnds()
    {
        Scene scene = TestGame.StartStage();
        // The trail moves to the touch point with z set to -1. Describe prints the point with two
        // decimals.
        scene.Run("touch 0.5 0.25");
        Assert.True(scene.Battle.trail.activeSelf);
        Assert.Equal(new Vector3(0.5f, 0.25f, -1), scene.Battle.trail.transform.position);
        Assert.Contains("trail: 0.50 0.25\n", scene.Describe());
        scene.Run("release");
        // Releasing hides the trail, and its line drops out of Describe.
        Assert.False(scene.Battle.trail.activeSelf);
        Assert.DoesNotContain("trail:", scene.Describe());
    }
}
