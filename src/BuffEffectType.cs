using System;

/// <summary>
/// What a buff does; one bit each, so a buff is tagged with several and same-kind buffs compare
/// equal as a whole value.
/// </summary>
[Flags]
public enum BuffEffectType
{
    PositiveBuff = 1,
    Debuff = 2,
    AddDemage = 4,
    BackOff = 8,
    Burn = 16,
    CounterAttack = 32,
    DecreaseDemage = 64,
    DecreaseSpeed = 128,
    Dizzy = 256,
    IgnoreShield = 512,
    ImmuneBackOff = 1024,
    ImmuneControl = 2048,
    Invincible = 4096,
    Suck = 8192
}
