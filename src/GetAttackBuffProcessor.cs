/*
 * Passes DemageProcessorData through the buff chain for buffs that react to being hit.
 */
using UnityEngine;

public class GetAttackBuffProcessor : BaseBuffProcessor<DemageProcessorData>
{
}
