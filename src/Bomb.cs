/*
 * Counts down one per frame from 20 and, once the count falls below zero, destroys the object's
 * SphereCollider component.
 */
using System;
using UnityEngine;

[Serializable]
public class Bomb : MonoBehaviour
{
    public int time;

    public Bomb()
    {
        this.time = 20;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.time--;
        if (this.time < 0)
        {
            Destroy(this.GetComponent("SphereCollider"));
        }
    }
}
