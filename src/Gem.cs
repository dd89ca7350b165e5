/*
 * Pushes a spawned gem sideways on start, counts the frames it has existed, blinks it during its
 * last 200 frames and destroys it once existTime passes desTime, where -1 keeps it forever; state
 * is a plain value other code reads and sets.
 */
using System;
using UnityEngine;

[Serializable]
public class Gem : MonoBehaviour
{
    public int desTime;

    public int gemNum;

    public int gemValue;

    private int state;

    private int existTime;

    public Gem()
    {
        this.desTime = 600;
    }

    public virtual void Start()
    {
        this.state = 1;
        this.existTime = 0;
        this.rigidbody.AddForce(new Vector3(100f, 0f, 0f));
    }

    public virtual void Update()
    {
        this.existTime++;
        if (this.desTime != -1)
        {
            if (this.existTime > this.desTime - 200)
            {
                // With desTime 600, blinking starts at frame 401: the gem is hidden while
                // existTime % 8 is 0 to 3 and shown while it is 4 to 7.
                if (this.existTime % 8 < 4)
                {
                    this.renderer.enabled = false;
                }
                else
                {
                    this.renderer.enabled = true;
                }
            }
            if (this.existTime > this.desTime)
            {
                Destroy(this.gameObject);
            }
        }
    }

    public virtual int getState()
    {
        return this.state;
    }

    public virtual int getGemNum()
    {
        return this.gemNum;
    }

    public virtual void setState(int n)
    {
        this.state = n;
    }
}
