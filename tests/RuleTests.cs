/*
 * Checks two rules on plain objects with no scene. One is how BuffFilter.GetEffectBuff picks and
 * orders buffs for a phase. The other is the order in which a StateMachineBase enters, breathes
 * and exits states. The buffs get null owners because only the filter's choice and order are
 * checked.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>
/// Rules of the first commit that need no scene: buff phase selection and order, state changes.
/// </summary>
public class RuleTests
{
    [Fact]
    public void BuffFilterPicksThePhaseBitsAndRunsHigherPriorityFirst()
    {
        IBuff burn = new BurnBuff(null, null, 2.7f, 2, 10, 1f);
        IBuff dizzy = new DizzyBuff(null, 5f);
        IBuff decrease = new DecreaseDemageBuff(null, 3f, 0.3f);
        IBuff counter = new CounterAttackBuff(null, 3f, 0.5f);
        IBuff invincible = new InvincibleBuff(null, 3f);
        IBuff stoneShield = new IgnoreStoneShieldBuff(null);
        List<IBuff> buffs = new List<IBuff> { burn, stoneShield, dizzy, decrease, counter, invincible };

        // The result is not list order: the filter sorts by priority. Burn and dizzy lack the
        // GetDemage bit and are left out.
        Assert.Equal(new[] { counter, invincible, decrease, stoneShield }, BuffFilter.GetEffectBuff(buffs, BuffType.GetDemage));
        // A buff with several phase bits is picked in each; burn sorts by whole seconds left (2).
        Assert.Equal(new[] { invincible, burn, dizzy }, BuffFilter.GetEffectBuff(buffs, BuffType.Continuous));
        Assert.Equal(new[] { dizzy }, BuffFilter.GetEffectBuff(buffs, BuffType.CastSkill));
        Assert.Empty(BuffFilter.GetEffectBuff(buffs, BuffType.CauseDemage));
    }

    /// <summary>
    /// Logs each callback into the list that Init hands to the machine as StateReference.
    /// </summary>
    private class RecordingState : BaseCharacterControState<List<string>>
    {
        private readonly string name;

        public RecordingState(string name)
        {
            this.name = name;
        }

        public override void OnStateEnter()
        {
            StateReference.Add("enter " + name);
        }

        public override void OnStateExit()
        {
            StateReference.Add("exit " + name);
        }

        protected override void StateBreathe()
        {
            StateReference.Add("breathe " + name);
        }
    }

    private class RecordingMachine : StateMachineBase<List<string>, CharacterEnum>
    {
    }

    [Fact]
    public void StateMachineEntersTheDefaultOnceAndIgnoresTheCurrentState()
    {
        List<string> log = new List<string>();
        RecordingMachine machine = new RecordingMachine();
        // Changing state before Init logs nothing.
        machine.ChangeState(CharacterEnum.Run);
        machine.Init(log, new Dictionary<CharacterEnum, BaseCharacterControState<List<string>>>
        {
            { CharacterEnum.Idle, new RecordingState("idle") },
            { CharacterEnum.Run, new RecordingState("run") },
        }, CharacterEnum.Idle);
        // Init enters idle once. Changing to the current state, idle, is ignored and gives no
        // second enter.
        machine.ChangeState(CharacterEnum.Idle);
        machine.Breathe();
        machine.ChangeState(CharacterEnum.Run);
        machine.Release();
        // Release exits the current state once; the second Release adds nothing.
        machine.Release();

        Assert.Equal(new[] { "enter idle", "breathe idle", "exit idle", "enter run", "exit run" }, log);
        // Death was never registered, so its key throws.
        Assert.Throws<KeyNotFoundException>(() => machine.ChangeState(CharacterEnum.Death));
    }
}
