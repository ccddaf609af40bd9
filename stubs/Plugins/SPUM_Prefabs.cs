// Stand-in for the SPUM character plug-in's SPUM_Prefabs: PlayAnimation puts the character's
// Animator in a state; 2 is death ("Base Layer.3_Death").
using UnityEngine;

public class SPUM_Prefabs : MonoBehaviour
{
    public Animator _anim;

    public void PlayAnimation(int num)
    {
        if (_anim != null)
        {
            _anim.Play(num == 2 ? "3_Death" : "Animation_" + num);
        }
    }
}
