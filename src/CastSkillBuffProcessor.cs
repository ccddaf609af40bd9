/*
 * Passes CastSkillProcessorData through the buff chain, where a buff may request a skill-queue
 * reset.
 */
using UnityEngine;

public class CastSkillBuffProcessor : BaseBuffProcessor<CastSkillProcessorData>
{
}
