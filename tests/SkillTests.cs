/*
 * Plays the spell bar and the skills through a started scene. The bar is read and set through
 * TestGame, gestures are sent by SkillEnum name, and each test follows the result to projectiles,
 * buffs on the orc or player, lit combo items, the magic grid or the skill screen. Combos can only
 * be cast once charged, so the combo tests call FinalSkillGift(12) first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static SkillEnum;

/// <summary>
/// The spell bar, gestures, combos and the skills, from the start.
/// </summary>
public class SkillTests
{
    [Fact]
    public void StartedGameFillsTheBarWithEightBlocksThatSlideIntoTheirSlots()
    {
        Scene scene = null;
        // Across 20 seeds fed to Random.InitState before start, the bar has 8 blocks with values 1
        // to 4. Indices 0 to 5 start every window of three, and none of them holds three equal
        // blocks.
        for (int seed = 0; seed < 20; seed++)
        {
            scene = TestGame.Load();
            Random.InitState(seed);
            scene.Run("click start");
            SkillEnum[] bar = TestGame.Bar(scene);
            Assert.Equal(8, bar.Length);
            Assert.All(bar, b => Assert.InRange((int)b, 1, 4));
            Assert.DoesNotContain(Enumerable.Range(0, 6), i => bar[i] == bar[i + 1] && bar[i] == bar[i + 2]);
        }
        scene.Wait(1);
        // After a second the blocks rest at 80-pixel steps.
        Assert.Equal(Enumerable.Range(0, 8).Select(i => new Vector2(i * 80, 0)), TestGame.Blocks(scene).Select(b => b.GetComponent<RectTransform>().anchoredPosition));

        scene.Gesture(TestGame.Bar(scene)[0].ToString());
        scene.Wait(0.1f);
        // A burst removes blocks within 0.1 seconds. By 1.6 seconds the bar is refilled to 8 and
        // settled in its slots again.
        Assert.True(TestGame.Blocks(scene).Length < 8);
        scene.Wait(1.5f);
        Assert.Equal(8, TestGame.Blocks(scene).Length);
        Assert.Equal(Enumerable.Range(0, 8).Select(i => new Vector2(i * 80, 0)), TestGame.Blocks(scene).Select(b => b.GetComponent<RectTransform>().anchoredPosition));
    }

    [Fact]
    public void GestureBurstsItsElementAndEachBlockCastsAProjectileThatHitsTheFirstEnemy()
    {
        Scene scene = TestGame.StartStage();
        TestGame.SetBar(scene, Early_Fire, Early_Water, Early_Fire, Early_Earth, Early_Earth, Early_Water, Early_Earth, Early_Water);
        EnemyControl orc = TestGame.Enemies().Single();

        // No wind block is on the bar, so the wind gesture changes nothing and casts nothing.
        scene.Gesture("Early_Wind");
        scene.Wait(0.5f);
        Assert.Equal(new[] { Early_Fire, Early_Water, Early_Fire, Early_Earth, Early_Earth, Early_Water, Early_Earth, Early_Water }, TestGame.Bar(scene));
        Assert.Empty(Object.FindObjectsOfType<SkillMono>());

        scene.Gesture("Early_Fire");
        scene.Wait(0.5f);
        SkillMono[] projectiles = Object.FindObjectsOfType<SkillMono>();
        // Each of the two fire blocks casts one projectile, moving right at speed 1, and the gaps
        // they leave close up.
        Assert.Equal(2, projectiles.Length);
        Assert.All(projectiles, p => Assert.Equal(Vector3.right, p.GetComponent<Rigidbody>().velocity));
        Assert.Equal(new[] { Early_Water, Early_Earth, Early_Earth, Early_Water, Early_Earth, Early_Water }, TestGame.Bar(scene).Take(6));

        Assert.True(TestGame.WaitUntil(scene, () => orc.hp < 300));
        // The first hit takes 20 and leaves a burn. By the time no projectile remains, hp is 260.
        Assert.Equal(280, orc.hp);
        Assert.Contains(orc.GetBuffList(), b => b is BurnBuff);
        Assert.True(TestGame.WaitUntil(scene, () => Object.FindObjectsOfType<SkillMono>().Length == 0));
        Assert.Equal(260, orc.hp);
    }

    [Fact]
    public void TwoElementBurstChargesItsComboWhichItsGestureCastsOnce()
    {
        Scene scene = TestGame.StartStage();
        // Fire bursts, and the three earth blocks it leaves side by side burst as skill 7.
        TestGame.SetBar(scene, Early_Water, Early_Earth, Early_Fire, Early_Earth, Early_Earth, Early_Wind, Early_Fire, Early_Wind);
        EnemyControl orc = TestGame.Enemies().Single();
        orc.hp = orc.maxHp = 5000;
        // This is the combo item for skill 12, the one Middle_Fire_Two casts.
        SkillComboItem fireStone = scene.ComboItems.Single(c => c.SkillId == 12);

        scene.Gesture("Middle_Fire_Two");
        // Before it is charged, the combo gesture queues nothing.
        Assert.False(TestGame.Player().CheckQueue());
        scene.Gesture("Early_Fire");
        Assert.True(fireStone.SkillLight.gameObject.activeSelf);
        // The burst lights exactly one item, 12.
        Assert.Equal(new[] { 12 }, scene.ComboItems.Where(c => c.SkillLight.gameObject.activeSelf).Select(c => c.SkillId));

        // The burst's own casts land and their burns end first.
        scene.Wait(6);
        int hp = orc.hp;
        scene.Gesture("Middle_Fire_Two");
        // Casting spends the charge, which turns its light off. Its hit takes 150.
        Assert.False(fireStone.SkillLight.gameObject.activeSelf);
        Assert.True(TestGame.WaitUntil(scene, () => orc.hp < hp));
        Assert.Equal(hp - 150, orc.hp);

        scene.Gesture("Middle_Fire_Two");
        // With no charge left, the same gesture queues nothing.
        Assert.False(TestGame.Player().CheckQueue());
    }

    [Fact]
    public void ThreeElementBurstChargesTheFinalSkillThatStunsBurnsAndGiftsACombo()
    {
        Scene scene = TestGame.StartStage();
        // Fire takes both fire blocks, leaving Earth, Earth, Earth, Water, Water, Water. Fire,
        // earth and water all burst in one result, which lights item 21.
        TestGame.SetBar(scene, Early_Earth, Early_Earth, Early_Fire, Early_Earth, Early_Water, Early_Water, Early_Fire, Early_Water);
        EnemyControl orc = TestGame.Enemies().Single();
        orc.hp = orc.maxHp = 5000;
        scene.Gesture("Early_Fire");
        Assert.True(scene.ComboItems.Single(c => c.SkillId == 21).SkillLight.gameObject.activeSelf);
        scene.Wait(6);
        // The wait lets the burst's own casts finish before hp is set to 1000.
        orc.hp = 1000;

        scene.Gesture("Senior_Water_Three");
        scene.Wait(0.3f);
        // The final skill hits for 200, FinalSkill's attack, so 1000 becomes 800.
        Assert.Equal(800, orc.hp);
        Assert.Contains(orc.GetBuffList(), b => b is DizzyBuff);
        Assert.Contains(orc.GetBuffList(), b => b is BurnBuff);
        // It also gifts exactly one lit combo below 21.
        Assert.Single(scene.ComboItems, c => c.SkillLight.gameObject.activeSelf && c.SkillId < 21);
    }

    /// <summary>
    /// Ids 5 to 7 hit for 1.1 times ids 1 to 3: 88, 22 and 55 against 80, 20 and 50. The orc is
    /// reset to 1000, so each expected value is 1000 minus the first hit.
    /// </summary>
    [Theory]
    [InlineData(1, 80, null)]
    [InlineData(2, 20, typeof(BurnBuff))]
    [InlineData(3, 50, typeof(DizzyBuff))]
    [InlineData(5, 88, null)]
    [InlineData(6, 22, typeof(BurnBuff))]
    [InlineData(7, 55, typeof(DizzyBuff))]
    [InlineData(9, 300, null)]
    [InlineData(10, 250, null)]
    [InlineData(12, 150, typeof(BurnBuff))]
    [InlineData(13, 250, null)]
    [InlineData(15, 250, typeof(BackOffBuff))]
    [InlineData(16, 200, typeof(DecreaseSpeedBuff))]
    public void AttackSkillHitsTheEnemyAsItsClassComputes(int skillId, int demage, System.Type buffOnEnemy)
    {
        Scene scene = TestGame.StartStage();
        SingletonMono<SkillManager>.Instance.FinalSkillGift(12);
        EnemyControl orc = TestGame.Enemies().Single();
        orc.hp = orc.maxHp = 1000;

        TestGame.Player().CastSkill(skillId);
        Assert.True(TestGame.WaitUntil(scene, () => orc.hp < 1000));
        if (skillId == 9 && orc.hp < 700)
        {
            // A critical water hit (chance 0.1) is 1.2 times as strong.
            demage = 360;
        }
        Assert.Equal(1000 - demage, orc.hp);
        if (buffOnEnemy != null)
        {
            Assert.Contains(orc.GetBuffList(), b => b.GetType() == buffOnEnemy);
        }
    }

    [Theory]
    [InlineData(4, null)]
    [InlineData(8, null)]
    [InlineData(11, typeof(SuckBuff))]
    [InlineData(14, typeof(CounterAttackBuff))]
    [InlineData(18, typeof(AddDemageBuff))]
    [InlineData(19, typeof(DecreaseDemageBuff))]
    [InlineData(20, typeof(InvincibleBuff))]
    public void DefenseSkillHealsOrBuffsTheCaster(int skillId, System.Type buffOnPlayer)
    {
        Scene scene = TestGame.StartStage();
        SingletonMono<SkillManager>.Instance.FinalSkillGift(12);
        PlayerControl player = TestGame.Player();
        // Hp is lowered to 1000 so that heals show. Skill 4 heals 500 and skill 8 heals 550.
        player.hp = 1000;

        player.CastSkill(skillId);
        scene.Wait(0.3f);
        if (buffOnPlayer == null)
        {
            Assert.Equal(skillId == 4 ? 1500 : 1550, player.hp);
        }
        else
        {
            Assert.Contains(player.GetBuffList(), b => b.GetType() == buffOnPlayer);
        }
    }

    [Fact]
    public void StoneDefenseBuildsACatWallOnTheCastersSideAndUnchargedCombosAreNotCast()
    {
        Scene scene = TestGame.StartStage();
        PlayerControl player = TestGame.Player();
        player.CastSkill(17);
        // Uncharged combo 17 queues nothing.
        Assert.False(player.CheckQueue());

        SingletonMono<SkillManager>.Instance.FinalSkillGift(12);
        player.CastSkill(17);
        scene.Wait(0.3f);
        CatWallControl wall = Object.FindObjectOfType<CatWallControl>();
        // Once charged, the wall is tagged on the player's side and holds 1500. It stands to the
        // right of the player, toward the enemies, and becomes a target of the orc.
        Assert.Equal("GamePlayer", wall.tag);
        Assert.Equal(1500, wall.hp);
        Assert.True(wall.transform.position.x > player.transform.position.x);
        Assert.Contains(wall, SingletonMono<UnitManager>.Instance.GetAgainstUnit(TestGame.Enemies().Single()));
    }

    [Fact]
    public void MagicGridRerollsTheMatchingItemsAndUpgradesOneByTheMatchCount()
    {
        Scene scene = TestGame.StartStage();
        List<MagicGridItem> items = scene.MagicGrid.itemList;
        for (int i = 0; i < items.Count; i++)
        {
            // The first five items get fire and the last four get water.
            items[i].SpawnSkill(i < 5 ? (int)Early_Fire : (int)Early_Water);
        }
        Assert.Contains("magic grid: FireLowIcon FireLowIcon FireLowIcon FireLowIcon FireLowIcon WaterLowIcon WaterLowIcon WaterLowIcon WaterLowIcon\n", scene.Describe());
        scene.Run("gesture Early_Fire");

        // Five matches are the second tier: Middle_Fire_Two, skill 12, drawn with the FireStone icon.
        Assert.Single(items, item => item.CheckSkill(12));
        // The water items are left as they were.
        Assert.All(items.Skip(5), item => Assert.True(item.CheckSkill((int)Early_Water)));
        string grid = scene.Describe().Split('\n').Single(line => line.StartsWith("magic grid: "));
        // Describe draws exactly one FireStone icon, and the line still ends with the four water
        // icons.
        Assert.Single(Regex.Matches(grid, "FireStoneIcon"));
        Assert.EndsWith(" WaterLowIcon WaterLowIcon WaterLowIcon WaterLowIcon", grid.TrimEnd());
    }

    [Fact]
    public void SkillScreenShowsLearnedIconsAndForwardsTaps()
    {
        Scene scene = TestGame.StartStage();
        // The unlearned combo hides its icon, the one for id 9, after a restart reads the saved
        // level.
        TestGame.SetSavedSkillLevel(Middle_Water_Two, 0);
        scene.Run("click pause");
        scene.Run("click giveUp");
        scene.Run("click start");
        scene.Run("click pause");
        scene.Run("click skills");

        Assert.True(scene.UI.skillUI.activeSelf);
        Assert.All(scene.SkillItems, item => Assert.Equal(item.skillId != 9, item.Icon.gameObject.activeSelf));
        Assert.Equal("SkillIcon/WaterLowIcon", scene.SkillItems[0].Icon.texture.name);
        List<int> tapped = new List<int>();
        scene.SkillItems[4].AddSkillItemClickCallback(tapped.Add);
        scene.Run("tap 5");
        // "tap 5" reaches SkillItems[4], and its callback receives 5.
        Assert.Equal(new[] { 5 }, tapped);
        scene.Run("click skillsBack");
        // Back returns to the battle screen.
        Assert.True(scene.UI.battleUI.activeSelf);
    }
}
