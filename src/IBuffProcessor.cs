using System.Collections.Generic;

/// <summary>
/// Runs the data of one phase through the buffs of that phase.
/// </summary>
public interface IBuffProcessor<T> where T : class
{
    T ProcessBuff(T data, List<IBuff> buffList);
}
