/*
 * One labelled row of player information: a name text and a content text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerItem : MonoBehaviour
{
    public Text Name;
    public Text Content;
}
