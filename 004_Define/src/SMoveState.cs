/*
 * Move states Stop 0, Move 1 and Slide 2.
 */
using UnityEngine;

public enum SMoveState
{
    Stop,
    Move,
    Slide
}
