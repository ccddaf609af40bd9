/*
 * Checks the rules beneath the spell bar and combos. Record hooks
 * BlockSkillManager.onGenerateSkill and copies each burst result, a map of skill id to block
 * count. The tests then check which runs chain, which results charge a combo, what CheckCanCast
 * reports and what each skill class computes as its attack for a level.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static SkillEnum;

/// <summary>
/// The rules the skill jobs rest on: bursts and chains, combo rules, casting checks, formulas.
/// </summary>
public class SkillRuleTests
{
    private static List<Dictionary<int, int>> Record(Scene scene)
    {
        List<Dictionary<int, int>> results = new List<Dictionary<int, int>>();
        scene.BlockSkillManager.onGenerateSkill += result => results.Add(new Dictionary<int, int>(result));
        return results;
    }

    [Fact]
    public void BurstChainsARunAtTheEndOfTheBarButLeavesARunOfTwo()
    {
        Scene scene = TestGame.StartStage();
        List<Dictionary<int, int>> results = Record(scene);
        // Fire takes the three fire blocks (id 2, count 3) and leaves Water, Earth, Wind, Wind,
        // Wind. The three winds then chain as id 8 with 3 in the same result.
        TestGame.SetBar(scene, Early_Water, Early_Fire, Early_Earth, Early_Fire, Early_Wind, Early_Wind, Early_Fire, Early_Wind);
        scene.Gesture("Early_Fire");
        Assert.Equal(new Dictionary<int, int> { { 2, 3 }, { 8, 3 } }, results.Single());
        scene.Wait(1);
        // After the refill the bar still begins with the two survivors, Water and Earth.
        Assert.Equal(new[] { Early_Water, Early_Earth }, TestGame.Bar(scene).Take(2));

        scene = TestGame.StartStage();
        results = Record(scene);
        // Fire takes the two fire blocks, giving {2: 2}. The two waters it leaves side by side are
        // a run of two and stay on the bar.
        TestGame.SetBar(scene, Early_Water, Early_Water, Early_Fire, Early_Earth, Early_Wind, Early_Earth, Early_Wind, Early_Fire);
        scene.Gesture("Early_Fire");
        scene.Wait(1);
        Assert.Equal(new Dictionary<int, int> { { 2, 2 } }, results.Single());
        Assert.Equal(new[] { Early_Water, Early_Water, Early_Earth, Early_Wind, Early_Earth, Early_Wind }, TestGame.Bar(scene).Take(6));
    }

    [Fact]
    public void CombosFollowTheRulesInKeyOrderWithOneChargeAndTheFinalGift()
    {
        Scene scene = TestGame.StartStage();
        SkillManager skills = SingletonMono<SkillManager>.Instance;
        List<KeyValuePair<int, int>> charged = new List<KeyValuePair<int, int>>();
        skills.OnComboSuccess += charged.Add;

        // Only the third result matches a rule. The same two pairs in either insertion order
        // charge nothing, and the match charges combo 9 once.
        scene.BlockSkillManager.onGenerateSkill(new Dictionary<int, int> { { 7, 3 }, { 1, 2 } });
        Assert.Empty(charged);
        scene.BlockSkillManager.onGenerateSkill(new Dictionary<int, int> { { 1, 2 }, { 7, 3 } });
        scene.BlockSkillManager.onGenerateSkill(new Dictionary<int, int> { { 1, 1 }, { 7, 4 } });
        Assert.Equal(new[] { new KeyValuePair<int, int>(9, 1) }, charged);

        // Learned combos are those above level 0: here 9 and 10 of 9..20.
        foreach (SkillEnum combo in new[] { Senior_Water_Two, Middle_Fire_Two, Middle_Fire_Three, Senior_Fire_Two, Middle_Earth_Two, Middle_Earth_Three, Senior_Earth_Two, Middle_Wind_Two, Senior_Wind_One, Senior_Wind_Two })
        {
            TestGame.SetSavedSkillLevel(combo, 0);
        }
        scene.Run("click pause");
        scene.Run("click giveUp");
        // Giving up and starting again reloads the levels just saved.
        scene.Run("click start");
        charged.Clear();
        skills.FinalSkillGift(1);
        // A gift of 1 charges one of the two learned combos.
        Assert.Single(charged);
        Assert.Contains(charged.Single().Key, new[] { 9, 10 });
        skills.ClearComboSkill();
        charged.Clear();
        skills.FinalSkillGift(5);
        // After clearing, a gift of 5 still charges only the two learned ones, reported in key
        // order: 9, then 10.
        Assert.Equal(new[] { 9, 10 }, charged.Select(c => c.Key));
    }

    [Fact]
    public void CheckCanCastPassesBaseSkillsAndChargedCombosAndReportsTheCharge()
    {
        TestGame.StartStage();
        SkillManager skills = SingletonMono<SkillManager>.Instance;
        List<(int, int)> reported = new List<(int, int)>();
        skills.OnSkillCanCast += (id, count) => reported.Add((id, count));

        // Base skill 6 passes with no charge. Combo 13 fails until the gift.
        Assert.True(skills.CheckCanCast(6));
        Assert.False(skills.CheckCanCast(13));
        skills.FinalSkillGift(12);
        Assert.True(skills.CheckCanCast(13));
        // Only the charged combo's check reports, and it reports a charge of 1.
        Assert.Equal(new[] { (13, 1) }, reported);
    }

    [Fact]
    public void SkillFormulasGrowWithTheLevelHeldWithinOneAndTheMaximum()
    {
        BaseSkill[] skills = { new WaterLowSkill(), new FireLowSkill(), new StoneLowSkill(), new StoneHighSkill(), new WaterFireSkill(), new FireStoneSkill(), new WaterStoneSkill(), new FireWaterSkill() };
        int[] atLevelOne = { 80, 20, 50, 250, 250, 150, 200, 250 };
        int[] atLevelThree = { 160, 28, 70, 350, 350, 195, 280, 375 };
        // Level 0 gives the same values as level 1, so the level is held at no less than 1.
        foreach (int level in new[] { 0, 1, 3 })
        {
            for (int i = 0; i < skills.Length; i++)
            {
                skills[i].SetSkillLevel(level);
                Assert.Equal(level == 3 ? atLevelThree[i] : atLevelOne[i], skills[i].GetAttack());
            }
        }
        skills[0].SetSkillLevel(12);
        // Water gains 40 per level (80 at level 1, 160 at level 3). Level 12 gives 440 = 80 + 40 ×
        // 9, the level-10 value, so the level is capped there.
        Assert.Equal(80 + 80 * 9 / 2, skills[0].GetAttack());
        skills[1].SetSkillLevel(3);
        // At level 3 fire attacks for 28, and its AI power is 112, four times that.
        Assert.Equal(112, skills[1].GetAIAttackPower());
        Assert.Equal(200, new FinalSkill().GetAttack());
    }
}
