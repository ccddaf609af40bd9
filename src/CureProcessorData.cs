/*
 * Holds a cure amount both as a flat integer and as a percentage.
 */
using UnityEngine;

public class CureProcessorData
{
    public int value;
    public float percentageValue;

    public CureProcessorData(int value, float percentageValue)
    {
        this.value = value;
        this.percentageValue = percentageValue;
    }
}
