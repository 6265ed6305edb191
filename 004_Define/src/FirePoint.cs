/*
 * Declares an empty MonoBehaviour component; it adds no fields or behaviour.
 */
using UnityEngine;
public class FirePoint : MonoBehaviour {
}
