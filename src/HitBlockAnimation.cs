/*
 * Block animation subclass built from a block reference and a position, passing only the reference
 * to BaseBlockAnimation.
 */
using UnityEngine;

public class HitBlockAnimation : BaseBlockAnimation
{
    public HitBlockAnimation(MonoBehaviour reference, Vector2 anchorPosition) : base(reference)
    {

    }


    public override void Play()
    {

    }
}
