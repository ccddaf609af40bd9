using System;

/// <summary>
/// The phases in which a buff is processed; one bit each, so a buff can take part in several.
/// </summary>
[Flags]
public enum BuffType
{
    Continuous = 1,
    GetDemage = 2,
    CauseDemage = 4,
    AddBuff = 8,
    CastSkill = 16
}
