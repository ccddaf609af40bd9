/*
 * Passes DemageProcessorData through the buff chain for buffs such as SuckBuff.
 */
using UnityEngine;

public class CauseDemageBuffProcessor : BaseBuffProcessor<DemageProcessorData>
{
}
