// Stand-in for the Shoot Text Pro plug-in: the controller records each floating text it is
// asked to show, instead of animating it.
using System.Collections.Generic;
using UnityEngine;

public enum TextAnimationType
{
    Normal,
    Burst
}

public class ShootTextProController : MonoBehaviour
{
    public TextAnimationType textAnimationType;

    /// <summary>The texts shown so far, oldest first.</summary>
    public readonly List<string> Texts = new List<string>();

    public float DelayMoveTime { get; set; }

    public void CreatShootText(string content, Transform target)
    {
        Texts.Add(content);
    }
}
