/*
 * Keeps a buff ball's view on the path that its BuffBallMove gives, until its lifetime runs out or
 * it is removed. FightManager creates the ball, sets fields such as fM, id, size, left, move,
 * start and lifetime, and adds it to fM.ballDic. After that, Start sizes the collider, plays the
 * creation effect and puts the ball at the path's position. Each frame, Update moves the ball
 * along the path, flipping x for the right side. End, Suspend and Hide each set over, which stops
 * this tracking. End and Suspend also take the ball out of fM.ballDic and destroy it.
 */
using DG.Tweening;
using Logic;
using Proto;
using System;
using System.Collections.Generic;
using UnityEngine;
using BuffBallMove = Logic.BuffBallMove;

public class BuffBall_ : MonoBehaviour
{
    public GameObject ballBurstP;

    [HideInInspector]
    public FightManager fM;

    [HideInInspector]
    public float lifetime;

    [HideInInspector]
    public DateTime start;

    [HideInInspector]
    public int id;

    [HideInInspector]
    public float size;

    [HideInInspector]
    public bool left;

    [HideInInspector]
    public BuffBallMove move;
    /// <summary>
    /// Its radius is set from size in Start, so size must be assigned before Start runs.
    /// </summary>
    private SphereCollider col;
    /// <summary>
    /// Once set, Update stops moving the ball, but the lifetime check above it still runs.
    /// </summary>
    private bool over;

    private void Awake()
    {
        over = false;
        col = GetComponent<SphereCollider>();
    }

    private void Start()
    {
        col.radius = size;

        var vfxIns = GameObject.Instantiate(fM.p.vFXs[(int)VFX.ballCreate], transform.position, Quaternion.identity);
        vfxIns.transform.SetParent(transform);
        // The creation effect is parented to the ball so it follows it, and it is removed after
        // 1.4 seconds.
        GameObject.Destroy(vfxIns, 2f*0.7f);

        var pos = move.GetPos();
        Vector3 posNew = Vector3.zero;
        // Path positions are given for the left side; a ball that belongs to the other side is
        // mirrored by negating x.
        if (left)
        {
            posNew = new Vector3(pos.x, pos.y, 0f);
        }
        else
        {
            posNew = new Vector3(-pos.x, pos.y, 0f);
        }
        transform.position = posNew;
    }

    private void Update()
    {
        // Lifetime is counted from the path's own start time, not from when this object was made.
        // For example, a start of 10:00:00 and a lifetime of 8 ends the ball at 10:00:08.
        if (XTime.Now >= start + TimeSpan.FromSeconds(lifetime))
        {
            End();
        }

        if (over) return;

        if (move == null)
        {
            fM.fU.errorInfo.text = "BuffBallMove is null";
            Debug.LogError("BuffBallMove is null");
            return;
        }

        var pos = move.GetPos();
        Vector3 posNew = Vector3.zero;
        if (left)
        {
            // The -0.4 depth is used while tracking; Start placed the ball at depth 0.
            posNew = new Vector3(pos.x, pos.y, -0.4f);
        }
        else
        {
            posNew = new Vector3(-pos.x, pos.y, -0.4f);
        }
        transform.position = posNew;
    }

    public void End()
    {
        over = true;

        if (fM.ballDic.ContainsKey(id)) fM.ballDic.Remove(id);
        if (gameObject != null) Destroy(gameObject);
    }

    public void Suspend()
    {
        over = true;

        Vector3 pos = transform.position;
        // A ball moved away by Hide sits 50 units lower, so a y below -10 is shifted back up to
        // place the burst where the ball was shown.
        if (pos.y < -10f) pos += new Vector3(0f, 50, 0f);
        if (ballBurstP != null)
        {
            var burstIns = Instantiate(ballBurstP, pos, Quaternion.identity);
            Destroy(burstIns, 1f);
        }

        if (fM.ballDic.ContainsKey(id)) fM.ballDic.Remove(id);

        // The 0.1 second delay leaves the burst a moment to appear before the ball goes.
        if (gameObject != null) Destroy(gameObject, 0.1f);
    }

    public void Hide()
    {
        // Hide keeps the ball in ballDic and alive; the lifetime check in Update still ends it
        // later.
        over = true;

        transform.position += new Vector3(0f, -50, 0f);
    }
}
