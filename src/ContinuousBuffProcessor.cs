/*
 * Passes PropertyProcessorData through the buff chain so buffs can rewrite speeds and attackParam.
 */
using UnityEngine;

public class ContinuousBuffProcessor : BaseBuffProcessor<PropertyProcessorData>
{


}
