/*
 * Runs the row of eight skill blocks: it fills empty slots, removes blocks matching a recognized
 * gesture, clears the resulting runs of three or more, and reports what was removed through
 * onGenerateSkill. Each visual change is queued as an IBlockAnimation while list order and block
 * indices update at once. Update plays the queue head every frame and refills the row only after
 * the queue drains.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class BlockSkillManager : SingletonMono<BlockSkillManager>
{
    /// <summary>
    /// Blocks in slot order; position i in this list is the slot a block should end up in, matching
    /// blockSkillTemplete[i].
    /// </summary>
    private List<BlockSkillMono> blockSKillList = new List<BlockSkillMono>();
    private const string BLOCK_SKILL_RESOURCE = "SkillBlock/BlockSkill";
    private const int BLOCK_COUNT = 8;

    public List<RectTransform> blockSkillSpawnTemplete;
    public List<RectTransform> blockSkillTemplete;
    public Transform blockSkillContainer;
    /// <summary>
    /// Receives comboList after each DestroyBlock that removed something: the key is a skill id, or
    /// skill id plus 4 for a cleared run, and the value is the number of blocks removed.
    /// </summary>
    public Action<Dictionary<int, int>> onGenerateSkill;

    /// <summary>
    /// Animations run strictly one at a time from the head, in the order they were enqueued.
    /// </summary>
    private Queue<IBlockAnimation> animationQueue = new Queue<IBlockAnimation>();
    private int availableSpawnIndex;
    private Dictionary<int, int> comboList = new Dictionary<int, int>();

    public void Init()
    {
        GenerateNewBlock();
    }

    public void Release()
    {
        ClearMonoBlock();
        ClearAnimation();
    }

    public void Regenerate()
    {
        ClearMonoBlock();
        ClearAnimation();
        GenerateNewBlock();
    }

    private void ClearMonoBlock()
    {
        for (int i = 0; i < blockSKillList.Count; i++)
        {
            // DestroyImmediate removes the objects at once; queued animations may still point at
            // them, which is why both callers also clear the queue.
            GameObject.DestroyImmediate(blockSKillList[i].gameObject);
        }
        blockSKillList.Clear();
    }

    private void ClearAnimation()
    {
        animationQueue.Clear();
    }

    public void GenerateNewBlock()
    {
        // A full row needs nothing; otherwise only the missing blocks are created, so a row of 5
        // gets 3 new blocks at spawn positions 0 to 2.
        if (blockSKillList.Count == BLOCK_COUNT)
        {
            return;
        }
        ResetAvaliableSpawnIndex();
        int generateCount = BLOCK_COUNT - blockSKillList.Count;
        for (int i = 0; i < generateCount; i++)
        {
            BlockSkill blockSkill = new BlockSkill();
            // Passing the list lets GenerateSkill see blocks created earlier in this same loop,
            // because each is appended at the end of its iteration.
            blockSkill.GenerateSkill(blockSKillList);
            GameObject blockObject = GameObject.Instantiate(ResourceManager.Instance.LoadEnemy(BLOCK_SKILL_RESOURCE), blockSkillContainer);
            BlockSkillMono blockSkillMono = blockObject.GetComponent<BlockSkillMono>();
            blockSkillMono.SetBlockSkill(blockSkill);

            // 添加动画
            IBlockAnimation blockAnimation = new GenerateBlockAnimation(blockSkillMono, GetAvaliableSpawnPosition());
            AddAnimation(blockAnimation);

            blockSKillList.Add(blockSkillMono);
        }

        // Second pass: any block whose stored index differs from its list position gets a slide to
        // slot i, including every new block at -1. Its index is set now, so later passes treat it
        // as placed.
        for (int i = 0; i < blockSKillList.Count; i++)
        {
            BlockSkillMono blockSkillMono = blockSKillList[i];

            if (blockSkillMono.GetBlockSkill().GetIndex() != i)
            {
                // 添加动画
                SlideBlockAnimation slideBlockAnimation = new SlideBlockAnimation(blockSkillMono, GetSlidePosition(i));
                AddAnimation(slideBlockAnimation);

                blockSkillMono.GetBlockSkill().SetIndex(i);
            }
        }
    }

    // 爆炸
    public void DestroyBlock(ISkill skill)
    {
        comboList.Clear();

        List<BlockSkillMono> destroyList = new List<BlockSkillMono>();
        for (int i = 0; i < blockSKillList.Count; i++)
        {
            BlockSkillMono blockSkillMono = blockSKillList[i];
            if (blockSkillMono.GetBlockSkill().GetSkill().GetId() == skill.GetId())
            {
                destroyList.Add(blockSkillMono);
                // 爆炸动效
                DestroyBlockAnimation destroyBlockAnimation = new DestroyBlockAnimation(blockSkillMono);
                AddAnimation(destroyBlockAnimation);
            }
        }

        // A gesture matching no block changes nothing and fires no onGenerateSkill.
        if (destroyList.Count == 0)
        {
            return;
        }

        // The key is the gesture's skill id and the value is how many blocks it removed; for
        // example, three fire blocks give one entry with value 3.
        comboList.Add(destroyList[0].GetBlockSkill().GetSkill().GetId(), destroyList.Count);

        // 重置链表
        for (int i = 0; i < destroyList.Count; i++)
        {
            blockSKillList.Remove(destroyList[i]);
        }

        // Close the gaps: surviving blocks get slides to their new slots, queued after the destroy
        // animations.
        for (int i = 0; i < blockSKillList.Count; i++)
        {
            BlockSkillMono blockSkillMono = blockSKillList[i];

            if (blockSkillMono.GetBlockSkill().GetIndex() != i)
            {
                // 添加动画
                SlideBlockAnimation slideBlockAnimation = new SlideBlockAnimation(blockSkillMono, GetSlidePosition(i));
                AddAnimation(slideBlockAnimation);

                blockSkillMono.GetBlockSkill().SetIndex(i);
            }
        }

        // 检查剩余方块中是否有3连
        while (CheckMatchThree())
        {
            // Each CheckMatchThree call removes at most one run, so the loop repeats, re-sliding
            // the row after every removal, until no run of three or more remains.
            for (int i = 0; i < blockSKillList.Count; i++)
            {
                BlockSkillMono blockSkillMono = blockSKillList[i];

                if (blockSkillMono.GetBlockSkill().GetIndex() != i)
                {
                    // 添加动画
                    SlideBlockAnimation slideBlockAnimation = new SlideBlockAnimation(blockSkillMono, GetSlidePosition(i));
                    AddAnimation(slideBlockAnimation);

                    blockSkillMono.GetBlockSkill().SetIndex(i);
                }
            }
        }

        onGenerateSkill?.Invoke(comboList);
    }

    // 三消
    public bool CheckMatchThree()
    {
        // Walks the row and tracks the current run of equal ids in destroyList. A run of three or
        // more is cleared when a different id follows it or when it reaches the row's end, and
        // only the first such run is cleared per call. For example, with ids A A B B B C, at C the
        // three B blocks get destroy animations and leave the list, and comboList gets B+4 mapped
        // to 3.
        bool hasMatch = false;
        int lastSkillId = -1;
        List<BlockSkillMono> destroyList = new List<BlockSkillMono>();
        for (int i = 0; i < blockSKillList.Count; i++)
        {
            BlockSkillMono blockSkillMono = blockSKillList[i];
            int id = blockSkillMono.GetBlockSkill().GetSkill().GetId();
            if (id == lastSkillId)
            {
                destroyList.Add(blockSkillMono);
                if (i == blockSKillList.Count - 1 && destroyList.Count >= 3)
                {
                    hasMatch = true;

                    for (int j = 0; j < destroyList.Count; j++)
                    {
                        BlockSkillMono destroyBlockSkillMono = destroyList[j];
                        // 爆炸动效
                        DestroyBlockAnimation destroyBlockAnimation = new DestroyBlockAnimation(destroyBlockSkillMono);
                        AddAnimation(destroyBlockAnimation);

                        // 重置链表
                        blockSKillList.Remove(destroyBlockSkillMono);
                    }
                    // This is a run at the row's end: the list shrinks below i + 1, so the loop
                    // ends without a break.
                    comboList.Add(destroyList[0].GetBlockSkill().GetSkill().GetId() + 4, destroyList.Count);
                }
            }
            else
            {
                if (id != lastSkillId && destroyList.Count < 3)
                {
                    destroyList.Clear();
                    destroyList.Add(blockSkillMono);
                    lastSkillId = id;
                }
                else
                {
                    hasMatch = true;
                    for (int j = 0; j < destroyList.Count; j++)
                    {
                        BlockSkillMono destroyBlockSkillMono = destroyList[j];
                        // 爆炸动效
                        DestroyBlockAnimation destroyBlockAnimation = new DestroyBlockAnimation(destroyBlockSkillMono);
                        AddAnimation(destroyBlockAnimation);

                        // 重置链表
                        blockSKillList.Remove(destroyBlockSkillMono);
                    }
                    comboList.Add(destroyList[0].GetBlockSkill().GetSkill().GetId() + 4, destroyList.Count);
                    // Stop at once, because the list was just changed and later indices would no
                    // longer match the scan.
                    break;
                }
            }
        }
        return hasMatch;
    }

    public void OnCustomGesture(PointCloudGesture gesture)
    {
        // Gestures are ignored after the stage ends or while the time scale is zero.
        if (GameControl.isStageOver || Time.timeScale == 0)
        {
            return;
        }

        // The recognized template's name must equal a SkillEnum member name; otherwise Enum.Parse
        // throws.
        SkillEnum skillEnum = (SkillEnum)SkillEnum.Parse(typeof(SkillEnum), gesture.RecognizedTemplate.name);
        ISkill skill = SingletonMono<SkillManager>.Instance.GetSkill((int)skillEnum);
        DestroyBlock(skill);
    }

    private void Update()
    {
        if (GameControl.isStageOver)
        {
            return;
        }

        // While animations remain, the head is played again every frame; refilling waits until the
        // queue is empty.
        if (animationQueue.Count != 0)
        {
            ProcessAnimation();
            return;
        }

        ResetAvaliableSpawnIndex();
        GenerateNewBlock();
    }

    private void ProcessAnimation()
    {
        if (animationQueue.Count == 0)
        {
            return;
        }
        // Peek rather than Dequeue, so the head stays queued until its completion callback fires.
        IBlockAnimation blockAnimation = animationQueue.Peek();
        blockAnimation.SetPlayFinish(OnAnimationFinished);
        blockAnimation.Play();
    }

    private void OnAnimationFinished()
    {
        // 干掉首个动画，执行第二个
        animationQueue.Dequeue();
        // Destroy and spawn animations complete inside Play, so this recursion can drain several
        // of them in one call until it reaches a tweened slide.
        ProcessAnimation();
    }


    private void AddAnimation(IBlockAnimation blockAnimation)
    {
        animationQueue.Enqueue(blockAnimation);
    }

    private Vector2 GetAvaliableSpawnPosition()
    {
        int index = availableSpawnIndex;
        availableSpawnIndex++;
        return blockSkillSpawnTemplete[index].anchoredPosition;
    }

    private void ResetAvaliableSpawnIndex()
    {
        availableSpawnIndex = 0;
    }

    private Vector2 GetSlidePosition(int index)
    {
        return blockSkillTemplete[index].anchoredPosition;
    }
}
