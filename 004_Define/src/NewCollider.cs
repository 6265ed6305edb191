/*
 * Unity component that mirrors an attached BoxCollider or SphereCollider into a Logic collider and
 * registers itself in ColliderManager.List when it starts. Every frame it copies size, position
 * and direction from the transform. Only x and y are used, so the logic shapes live in the plane.
 */
using System.Collections.Generic;
using UnityEngine;
using Logic;
public class NewCollider : MonoBehaviour
{
    public Logic.Collider Collider;
    public UnityEngine.Collider col;
    void Start()
    {
        col = GetComponent<UnityEngine.Collider>();
        // Box size is scaled per axis by localScale, while a sphere's radius uses localScale.x
        // only. With neither collider type, Collider stays null but the component is still
        // registered.
        if (col is BoxCollider)
            Collider = new RectangularCollider(((BoxCollider)col).size.x * transform.localScale.x, ((BoxCollider)col).size.y * transform.localScale.y, new Vec2(transform.position.x, transform.position.y), Vec2.FromAngle(transform.rotation.z));
        else if (col is SphereCollider)
            Collider = new CircularCollider(((SphereCollider)col).radius * transform.localScale.x, new Vec2(transform.position.x, transform.position.y), Vec2.FromAngle(transform.rotation.z));
        ColliderManager.List.Add(this);
    }

    void Update()
    {
        UpdateTR();

    }
    /// <summary>
    /// The casts of col follow the Logic type chosen in Start. The direction comes from
    /// transform.right, replacing the angle used at creation.
    /// </summary>
    public void UpdateTR()
    {
        if (Collider is RectangularCollider)
        {
            ((RectangularCollider)Collider).Width = ((BoxCollider)col).size.x * transform.localScale.x;
            ((RectangularCollider)Collider).Height = ((BoxCollider)col).size.y * transform.localScale.y;
            ((RectangularCollider)Collider).Position = new Vec2(transform.position.x, transform.position.y);
            ((RectangularCollider)Collider).Diraction = new Vec2(transform.right.x, transform.right.y);
        }
        else if (Collider is CircularCollider)
        {
            ((CircularCollider)Collider).Radius = ((SphereCollider)col).radius * transform.localScale.x;
            ((CircularCollider)Collider).Position = new Vec2(transform.position.x, transform.position.y);
            ((CircularCollider)Collider).Diraction = new Vec2(transform.right.x, transform.right.y);
        }
    }
}
