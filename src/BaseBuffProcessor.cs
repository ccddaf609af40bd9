/*
 * Folds one data object through every buff in list order, each buff's return value becoming the
 * next buff's input.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseBuffProcessor<T> : IBuffProcessor<T> where T : class
{
    public T ProcessBuff(T data, List<IBuff> buffList)
    {
        for (int i = 0; i < buffList.Count; i++)
        {
            data = buffList[i].ProcessBuffEffect(data) as T;
        }
        return data;
    }
}
