/*
 * Player states, Idle 0 through Hit 6, with Inertia at 2.
 */
using UnityEngine;


public enum PlayerState
{
    Idle,
    Move,
    Inertia,
    Aim,
    Fire,
    Reload,
    Hit
}
