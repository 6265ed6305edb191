/*
 * A MonoBehaviour whose Start and Update hooks have empty bodies.
 */
using UnityEngine;
using DG.Tweening;
public class AimParent : MonoBehaviour
{
    void Start ()
    {
    }

    void Update () {

	}
}
