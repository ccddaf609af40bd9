/*
 * Bobs diamondEffect up and down by sampling animationCurve over a repeating 0-to-1 input and
 * scaling the result by amplitude.
 */
using UnityEngine;

public class WaterLowEffect : MonoBehaviour
{
    public Transform diamondEffect;
    public float speed=2f;

    public AnimationCurve animationCurve;
    public float amplitude=0.05f;
    float timer;
    float y;
    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime*speed; 
        // Example: with speed 2, one cycle takes 0.5 seconds, and a curve value of 1 gives y =
        // 0.05.
        y = animationCurve.Evaluate(timer%1f)*amplitude;
       
        diamondEffect.transform.localPosition= Vector3.up * y;
    }
}
