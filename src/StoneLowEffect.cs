using UnityEngine;

public class StoneLowEffect : MonoBehaviour
{
    public Transform diamondEffect;
    public float speed=2f;
    // Start is called before the first frame update
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        // The angle is in degrees, so speed is degrees per second about the local x axis.
        diamondEffect.Rotate(Vector3.right*Time.deltaTime*speed,Space.Self);
    }
}
