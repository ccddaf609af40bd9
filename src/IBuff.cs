using System;

/// <summary>
/// A buff on a unit: the phases it takes part in, what it does, its priority in a phase and the
/// time it has left.
/// </summary>
public interface IBuff
{
    BuffEffectType GetBuffEffectType();
    BuffType GetBuffType();
    BuffCoverType GetBuffCoverType();
    int GetPriority();
    object ProcessBuffEffect(object data);
    void SetRestTime(float time);
    float GetRestTime();
    Type GetAnimationType();
}
