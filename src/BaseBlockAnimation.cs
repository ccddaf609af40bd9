/*
 * Base for block animations: it holds the block's MonoBehaviour and a completion callback, which
 * subclasses invoke from Play once their effect ends so the queue owner can move to the next
 * animation.
 */
using UnityEngine;

public abstract class BaseBlockAnimation : IBlockAnimation
{
    private System.Action onAnimationComplete;
    private MonoBehaviour reference;

    public BaseBlockAnimation(MonoBehaviour reference)
    {
        this.reference = reference;
    }

    public void SetPlayFinish(System.Action onAnimationComplete)
    {
        this.onAnimationComplete = onAnimationComplete;
    }

    protected void CallOnAnimationComplete()
    {
        onAnimationComplete?.Invoke();
    }

    protected MonoBehaviour GetReference()
    {
        return reference;
    }

    public abstract void Play();
}
