/*
 * At Start, scales this object uniformly in proportion to the assigned canvas's x scale.
 */
using UnityEngine;
using DG.Tweening;

public class SpawnAutoFit : MonoBehaviour {

    public Transform canvas;

	void Start () {
        transform.localScale = canvas.localScale.x / 0.0026f * Vector3.one;
	}
}
