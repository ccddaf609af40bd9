/*
 * Passes BuffProcessorData through the base buff chain, where an existing buff may cancel the
 * incoming buff.
 */
using UnityEngine;

public class AddBuffProcessor : BaseBuffProcessor<BuffProcessorData>
{
}
