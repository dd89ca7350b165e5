using System;
using UnityEngine;

[Serializable]
public class Tomato : MonoBehaviour
{
    private int state;

    private float speed;

    private GameObject player;

    public Tomato()
    {
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// Puts the tomato at a random x and z within range of pos, 50 units above it, and takes a fall
    /// speed between the player's current minimum and maximum. State 1 means falling.
    /// </summary>
    public virtual void rndTmtSet(Vector3 pos, int range)
    {
        this.player = GameObject.FindWithTag("Player");
        NewAmufa component = (NewAmufa)this.player.GetComponent(typeof(NewAmufa));
        this.transform.position = new Vector3(pos.x + UnityEngine.Random.Range((float)-range, (float)range), pos.y + 50, pos.z + UnityEngine.Random.Range((float)-range, (float)range));
        this.speed = UnityEngine.Random.Range((float)component.getTmtMinSpeed(), (float)component.getTmtMaxSpeed());
        this.state = 1;
    }

    public virtual void Update()
    {
        // Once burst (state 0) the tomato stays where it is until NewAmufa.tmtCheck removes it.
        if (this.state == 1)
        {
            Vector3 position = this.transform.position;
            position.y = position.y - this.speed * Time.deltaTime;
            this.transform.position = position;
            if (position.y <= 0)
            {
                this.state = 0;
            }
        }
    }

    /// <summary>
    /// Any solid collider (the hut, a box, the player) bursts the tomato; other tomatoes and blasts
    /// are triggers and let it through. A hit on the hut wears it down by one.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (!other.isTrigger)
        {
            this.state = 0;
            if (other.gameObject.tag == "Hut")
            {
                ((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).reduceHutHP();
            }
        }
    }

    public virtual int getState()
    {
        return this.state;
    }
}
