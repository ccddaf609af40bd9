/*
 * Keeps one live animation per distinct animation type among a character's buffs. Each
 * ProcessAnimation call collects the types in the current buff list, creates and starts an
 * instance for each new type, stops and drops each type that is gone, records the new set, and
 * then advances every live animation. currentanimationTypeList and animationDic are shared between
 * calls and must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BuffAnimationController
{
    /// <summary>
    /// Types whose animations are live; must match animationDic's keys, or the Add and indexer
    /// calls below throw on duplicate or missing keys.
    /// </summary>
    private List<Type> currentanimationTypeList = new List<Type>();
    private List<Type> newAnimationTypeList = new List<Type>();
    private Dictionary<Type, IBuffAnimation> animationDic = new Dictionary<Type, IBuffAnimation>();

    public void ProcessAnimation(ControlBase controlBase, List<IBuff> buffList)
    {
        newAnimationTypeList.Clear();
        //首先生成新的动画类型列表
        for (int i = 0; i < buffList.Count; i++)
        {
            IBuff buff = buffList[i];
            // Deduplicates by type, so two BurnBuffs yield a single BurnBuffAnimation.
            if (!newAnimationTypeList.Contains(buff.GetAnimationType()))
            {
                newAnimationTypeList.Add(buff.GetAnimationType());
            }
        }

        //获得需要增加的buff动画
        List<Type> needAddAnimationType = newAnimationTypeList.Except(currentanimationTypeList).ToList();
        for (int i = 0; i < needAddAnimationType.Count; i++)
        {
            Type type = needAddAnimationType[i];
            // Requires a public parameterless constructor on every animation type; the new
            // instance is keyed by its type in animationDic.
            IBuffAnimation buffAnimation = Activator.CreateInstance(type) as IBuffAnimation;
            buffAnimation.StartAnimation(controlBase);
            animationDic.Add(type, buffAnimation);
        }

        //获得需要移除的动画类型
        List<Type> needRemoveAnimationType = currentanimationTypeList.Except(newAnimationTypeList).ToList();
        for (int i = 0; i < needRemoveAnimationType.Count; i++)
        {
            Type type = needRemoveAnimationType[i];
            animationDic[type].StopAnimation();
            animationDic.Remove(type);
        }

        //更新当前动画列表
        CopyAnimationList(newAnimationTypeList, currentanimationTypeList);

        // Runs after adds and removes, so it advances only animations whose buffs are still
        // present, including ones started in this call.
        foreach (IBuffAnimation animation in animationDic.Values)
        {
            animation.ProcessAnimation();
        }
    }

    public void ClearBuffAnimation()
    {
        foreach (IBuffAnimation animation in animationDic.Values)
        {
            animation.StopAnimation();
        }
    }

    private void CopyAnimationList(List<Type> sourceAnimation, List<Type> destination)
    {
        destination.Clear();
        for (int i = 0; i < sourceAnimation.Count; i++)
        {
            Type type = sourceAnimation[i];
            destination.Add(type);
        }
    }
}
