/*
 * Moves a block to its slot position with a 0.06-second DOTween anchor tween and reports
 * completion when the tween finishes.
 */
using DG.Tweening;
using UnityEngine;

public class SlideBlockAnimation : BaseBlockAnimation
{
    private const float SLIDE_ANIMATION_TIME = 0.06f;
    private Vector2 anchorPosition;
    private Tweener tweener;

    public SlideBlockAnimation(MonoBehaviour reference, Vector2 anchorPosition) : base(reference)
    {
        this.anchorPosition = anchorPosition;
        this.tweener = null;
    }


    public override void Play()
    {
        // Play is called every frame while this animation is the queue head; the stored tweener
        // stops the tween from restarting.
        if (tweener != null)
        {
            return;
        }
        tweener = GetReference().GetComponent<RectTransform>().DOAnchorPos(anchorPosition, SLIDE_ANIMATION_TIME).OnComplete(() =>
           {
               CallOnAnimationComplete();
           });
    }
}
