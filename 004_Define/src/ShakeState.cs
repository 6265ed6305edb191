/*
 * Base shake state that holds a target transform and a ShakeParam, with empty OnStart and OnUpdate
 * hooks for subclasses.
 */
using UnityEngine;

public class ShakeState : IShakeState
{
    public Transform transform;
    public ShakeParam shakeParam;

    public virtual void OnStart()
    {

    }

    public virtual void OnUpdate()
    {

    }
}

public class ShakeParam
{
    public float lifeTime;
    public float minX;
    public float maxX;
    public float minY;
    public float maxY;
}
