/*
 * Places a new block at its spawn anchor position instantly and signals completion at once, so the
 * slide queued later starts from there.
 */
using UnityEngine;

public class GenerateBlockAnimation : BaseBlockAnimation
{
    private Vector2 anchorPosition;
    public GenerateBlockAnimation(MonoBehaviour reference, Vector2 anchorPosition) : base(reference)
    {
        this.anchorPosition = anchorPosition;
    }

    public override void Play()
    {
        GetReference().GetComponent<RectTransform>().anchoredPosition = anchorPosition;
        CallOnAnimationComplete();
    }
}
