/*
 * Holds the four numbers that continuous buffs rewrite in place: moveSpeed, attackParam,
 * attackSpeed and backOffSpeed, each passed on to the next buff in the chain.
 */
using UnityEngine;

public class PropertyProcessorData
{
    public float moveSpeed;
    public float attackParam;
    public float attackSpeed;
    public float backOffSpeed;

    public PropertyProcessorData(float moveSpeed, float attackParam, float attackSpeed, float backOffSpeed)
    {
        this.moveSpeed = moveSpeed;
        this.attackParam = attackParam;
        this.attackSpeed = attackSpeed;
        this.backOffSpeed = backOffSpeed;
    }
}
