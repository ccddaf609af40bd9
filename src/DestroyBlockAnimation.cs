/*
 * Destroy animation for one block: it spawns a break effect chosen by the block's skill at its
 * world position, then destroys the block object and reports completion at once, so the queue
 * advances within the same call.
 */
using UnityEngine;

public class DestroyBlockAnimation : BaseBlockAnimation
{
    public DestroyBlockAnimation(MonoBehaviour reference) : base(reference)
    {
    }

    public override void Play()
    {
        // The reference must carry a BlockSkillMono; the id is read here, before the object is
        // destroyed below.
        int skillId = GetReference().GetComponent<BlockSkillMono>().GetBlockSkill().GetSkill().GetId();
        switch (skillId)
        {
            case SkillConst.Fire_Low_ID:
                {
                    // Integer Random.Range excludes the upper bound, giving 1 to 3, which is
                    // formatted as 01, 02 or 03 to pick one of three effect variants.
                    int number = UnityEngine.Random.Range(1, 4);
                    ResourceManager.Instance.LoadEffect("Block/BlockBreakRed" + number.ToString("00"), GetReference().transform.position, Quaternion.identity);
                }
                break;
            case SkillConst.Water_Low_ID:
                {
                    int number = UnityEngine.Random.Range(1, 4);
                    ResourceManager.Instance.LoadEffect("Block/BlockBreakBlue" + number.ToString("00"), GetReference().transform.position, Quaternion.identity);
                }
                break;
            case SkillConst.Stone_Low_ID:
                {
                    int number = UnityEngine.Random.Range(1, 4);
                    ResourceManager.Instance.LoadEffect("Block/BlockBreakYellow" + number.ToString("00"), GetReference().transform.position, Quaternion.identity);
                }
                break;
            case SkillConst.Defense_Low_ID:
                {
                    int number = UnityEngine.Random.Range(1, 4);
                    ResourceManager.Instance.LoadEffect("Block/BlockBreakGreen" + number.ToString("00"), GetReference().transform.position, Quaternion.identity);
                }
                break;
        }

        // Ids without a case get no effect but are still destroyed.
        GameObject.DestroyImmediate(GetReference().gameObject);
        CallOnAnimationComplete();
    }
}
