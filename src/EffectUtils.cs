/*
 * Returns a new unparented instance at the bone's position and rotation, so it does not follow the
 * unit as it moves.
 */
using UnityEngine;

/// <summary>
/// Spawns an effect at one of a unit's bones.
/// </summary>
public static class EffectUtils
{
    public static GameObject TakeEffect(ControlBase controlBase, string path, ControlSkeletonEnum skeleton)
    {
        // Body is the fallback for any value other than Head or Foot.
        Transform bone = controlBase.bodyPosition;
        if (skeleton == ControlSkeletonEnum.Head)
        {
            bone = controlBase.headPosition;
        }
        else if (skeleton == ControlSkeletonEnum.Foot)
        {
            bone = controlBase.footPosition;
        }
        return ResourceManager.Instance.LoadEffect(path, bone.position, bone.rotation);
    }
}
