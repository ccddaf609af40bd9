/*
 * Selects the buffs whose type flags share any bit with a requested BuffType and returns them in a
 * new list sorted by descending priority.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BuffFilter
{
    public static List<IBuff> GetEffectBuff(List<IBuff> allbuffList, BuffType buffType)
    {
        List<IBuff> effectBuffList = new List<IBuff>();

        for (int i = 0; i < allbuffList.Count; i++)
        {
            IBuff buff = allbuffList[i];
            // Any shared bit counts, so a buff flagged Continuous | AddBuff is returned for either
            // flag.
            if ((buff.GetBuffType() & buffType) != 0)
            {
                effectBuffList.Add(buff);
            }
        }

        //根据优先级排序
        effectBuffList = SortEffectBuff(effectBuffList);

        return effectBuffList;
    }

    private static List<IBuff> SortEffectBuff(List<IBuff> effectBuffList)
    {
        // OrderByDescending is a stable sort, so buffs of equal priority keep their original
        // relative order.
        effectBuffList = effectBuffList.OrderByDescending(item => item.GetPriority()).ToList();
        return effectBuffList;
    }

}
