/*
 * Each frame, this player component turns and moves the character through a CharacterController,
 * applying its own gravity. It lets the player spawn boxes and grab tagged objects with a forward
 * ray. It also runs a fixed pool of tomato slots that refill at an interval and, once a tomato
 * reports state 0, leave a bomb and possibly a gem. A five-entry meter shifts every 1600 frames:
 * its front entry is the current mode, which tmtMode turns into spawn settings and createTmt turns
 * into gem odds. Gems collected on collision feed per-kind counters, and a tomato trigger ends the
 * run, sends the score and later loads the Score scene.
 */
using System;
using UnityEngine;

[Serializable]
public class NewAmufa : MonoBehaviour
{
    public bool test = true;

    /// <summary>
    /// Per-slot copy of test, taken when a tomato spawns in that slot and cleared when it is
    /// removed.
    /// </summary>
    public bool[] tmttest = new bool[30];

    /// <summary>
    /// While true, tomato triggers are ignored and the player cannot die.
    /// </summary>
    public bool IsMuteki;

    public float walkSpeed = 6f;

    public float gravity = 20f;

    /// <summary>
    /// Upward speed applied on a grounded jump; stays 0 until set here or through setJumpSpeed.
    /// </summary>
    public float jumpspeed;

    public float turnspeed = 2f;

    private GameObject hut;

    public bool IsExistHut = true;

    public int hutMaxHP = 1200;

    /// <summary>
    /// Starts at hutMaxHP in Start and drops by one per reduceHutHP call; at 0 or below, Update
    /// destroys the hut once.
    /// </summary>
    private int hutHP;

    public GameObject boxPrefab;

    /// <summary>
    /// Cap on live boxes: once it is reached, CreateBox destroys the oldest box and puts the new
    /// one in the last slot.
    /// </summary>
    public int canExistBoxNum;

    /// <summary>
    /// Bounds how far a held object can be raised from the player's height; psiPower + 3 is the
    /// distance at which the hold breaks.
    /// </summary>
    public int psiPower;

    private int currExistBoxNum;

    private int holdingBoxNum;

    /// <summary>
    /// Slot count for the tomato pool; the constructor sizes the per-slot arrays from it.
    /// </summary>
    private int tomatoNum = 30;

    /// <summary>
    /// These tomato settings are overwritten by tmtMode in Start and on every meter shift.
    /// </summary>
    public int tmtInterval = 30;

    public int tmtSpawnRange = 30;

    public int tmtMaxSpeed = 20;

    public int tmtMinSpeed = 10;

    public GameObject tmtPrefab;

    public GameObject bombPrefab;

    /// <summary>
    /// Spendable gem count per kind, lowered by reduceGemHoldNum, while gemTotalNum only grows and
    /// goes to the score.
    /// </summary>
    public int[] gemHoldNum = new int[4];

    public GameObject gemPrefab;

    public GameObject gem2Prefab;

    public GameObject gem3Prefab;

    public GameObject gem4Prefab;

    public GameObject ufoPrefab;

    private GameObject ufoObj;

    /// <summary>
    /// On frames where tmtMeterTime is 0, a UFO is triggered with a chance of 1 in UFOritu; with a
    /// value of 1, the roll is always 0.
    /// </summary>
    public int UFOritu;

    private bool IsUfo;

    private bool IsUfoTrigger;

    public bool IsLine;

    /// <summary>
    /// Counts Update calls; music choice, meter odds and the score all read it.
    /// </summary>
    private int gameTime;

    private bool IsExist;

    /// <summary>
    /// Frames since death; above 200, Update loads the Score scene.
    /// </summary>
    private int dieCount;

    private float v;

    /// <summary>
    /// Only its y part carries over between frames, so gravity builds up while airborne.
    /// </summary>
    private Vector3 velocity;

    private CharacterController controller;

    private GameObject mCamera;

    private bool isHold;

    private GameObject holdingObj;

    /// <summary>
    /// Live boxes in creation order, with the oldest at index 0.
    /// </summary>
    private GameObject[] boxObjArray = new GameObject[10];

    /// <summary>
    /// Frames left before another empty tomato slot may spawn.
    /// </summary>
    private int tmtIntervalCount;

    private GameObject[] tomato;

    private bool[] tmtIsExist;

    /// <summary>
    /// Gem kind, 1 to 4, that each slot's tomato drops, or 0 for none; set in createTmt and used
    /// and reset in tmtCheck.
    /// </summary>
    private int[] tmtDropGem;

    /// <summary>
    /// Queue of modes: index 0 is the current mode and index 4 the newest roll.
    /// </summary>
    private int[] tmtMeter;

    private int tmtMeterNum = 5 - 1;

    /// <summary>
    /// Frames since the last meter shift, kept in 0 to 1599 by tmtMeterUpdate.
    /// </summary>
    private int tmtMeterTime;

    private LineRenderer line;

    public AudioClip getGemSE;

    public AudioClip[] BGM;

    private int[] gemTotalNum = new int[4];

    public NewAmufa()
    {
        // The field initializer has already set tomatoNum to 30 here, so all per-slot arrays get
        // that length.
        tomato = new GameObject[tomatoNum];
        tmtIsExist = new bool[tomatoNum];
        tmtDropGem = new int[tomatoNum];
        tmtMeter = new int[5];
    }
    public virtual void Start()
    {
        controller = (CharacterController)GetComponent(typeof(CharacterController));
        // A one-time downward move settles the character on the ground below, so isGrounded is
        // meaningful from the first Update.
        controller.Move(new Vector3(0, -20, 0));
        mCamera = GameObject.FindWithTag("MainCamera");
        hut = GameObject.FindWithTag("ParentHut");
        hutHP = hutMaxHP;
        currExistBoxNum = 0;
        tmtIntervalCount = 0;
        // The starting queue 0, 0, 1, 1, 0 gives two meter periods of mode 0, then two of mode 1,
        // before any rolled modes arrive.
        tmtMeter[0] = 0;
        tmtMeter[1] = 0;
        tmtMeter[2] = 1;
        tmtMeter[3] = 1;
        tmtMeter[4] = 0;
        tmtMode(tmtMeter[0]);
        test = true;
        tmtMeterTime = 0;
        // The aim line's endpoints are refreshed every Update, and IsLine decides whether it is
        // shown.
        line = (LineRenderer)gameObject.AddComponent(typeof(LineRenderer));
        line.SetVertexCount(2);
        line.SetWidth(0.05f, 0.05f);
        line.SetPosition(0, transform.position);
        line.SetPosition(1, 10 * transform.TransformDirection(Vector3.forward));
        IsExist = true;
        dieCount = 0;
        audio.clip = BGM[0];
        audio.Play();
    }
    public virtual void Update()
    {
        // When a track ends while alive, the next track depends on gameTime: BGM[0] before 32000
        // frames, BGM[1] before 80000, and BGM[2] after that.
        if (!audio.isPlaying && IsExist)
        {
            if (gameTime < 32000)
                audio.clip = BGM[0];
            else if (gameTime < 80000)
                audio.clip = BGM[1];
            else
                audio.clip = BGM[2];
            audio.Play();
        }
        if (IsExist)
        {
            transform.Rotate(0, turnspeed * Input.GetAxis("Horizontal"), 0);
            v = Input.GetAxis("Vertical");
            // The horizontal velocity is rebuilt from input each frame, while the vertical speed
            // from the last frame is kept.
            float y = velocity.y;
            velocity = transform.TransformDirection(v * Vector3.forward);
            velocity *= walkSpeed;
            velocity.y = y;
            if (controller.isGrounded)
            {
                // Falling speed is zeroed on the ground so it does not pile up while standing;
                // jumping is possible only from the ground.
                velocity.y = 0;
                if (Input.GetButtonDown("Jump"))
                    velocity.y = jumpspeed;
            }
            // For example, with gravity 20 at 60 frames per second, about 0.33 is removed from y
            // each frame.
            velocity.y = velocity.y - gravity * Time.deltaTime;
            controller.Move(velocity * Time.deltaTime);
            // With no box held, boxes fill slots 0 up to the cap; at the cap, the oldest is
            // dropped and the rest shift down; with a cap of 0, nothing happens.
            if (Input.GetButtonDown("CreateBox") && !isHold)
                if (currExistBoxNum < canExistBoxNum)
                {
                    boxCreate(currExistBoxNum);
                    currExistBoxNum++;
                }
                else if (canExistBoxNum != 0)
                {
                    boxDestroy();
                    boxCreate(canExistBoxNum - 1);
                }
            if (isHold)
                holdingObject();
            else if (Input.GetButtonDown("HoldBox") && (((Skill)GetComponent(typeof(Skill))).getSkillPsiLv() > 0))
            {
                // Grabbing needs a Skill psi level above 0 and a hit within 10 units tagged
                // Objects; the object is then parented so it follows the player.
                RaycastHit raycastHit = default(RaycastHit);
                bool canGrab = Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out raycastHit, 10)
                    && raycastHit.transform.gameObject.tag == "Objects";
                if (canGrab)
                {
                    raycastHit.transform.gameObject.transform.parent = transform;
                    addHoldingObj(raycastHit.transform.gameObject);
                }
            }
            line.renderer.enabled = IsLine;
            line.SetPosition(0, transform.position);
            // Draws the aim line from the player to 10 units straight ahead.
            line.SetPosition(1, transform.position + (10 * transform.TransformDirection(Vector3.forward)));
        }
        if (hutHP <= 0 && IsExistHut)
        {
            // IsExistHut makes the hut's destruction happen only once.
            Destroy(hut);
            IsExistHut = false;
        }
        if (IsUfo)
        {
            // The UFO drifts 0.02 along z per frame, so a crossing from z = 100 takes 5000 frames
            // before it is destroyed.
            Vector3 ufoPosition = ufoObj.transform.position;
            ufoPosition.z = ufoPosition.z - 0.02f;
            ufoObj.transform.position = ufoPosition;
            if (ufoObj.transform.position.z < 0)
            {
                Destroy(ufoObj);
                IsUfo = false;
            }
        }
        else if (IsUfoTrigger)
        {
            // A UFO spawns only when none is active, at x from 5 to 94, y 30 and z 100.
            ufoObj = (GameObject)Instantiate(ufoPrefab, new Vector3(UnityEngine.Random.Range(5, 95), 30, 100), Quaternion.Euler(-90, 0, 0));
            IsUfo = true;
        }
        // The trigger is rolled after the spawn check, so a UFO appears on the frame after a meter
        // shift.
        if (tmtMeterTime == 0 && UnityEngine.Random.Range(0, UFOritu) == 0)
            IsUfoTrigger = true;
        else
            IsUfoTrigger = false;
        // At most one empty slot is filled per frame, since the count is then reset; with an
        // interval of 30, spawns come every 30 frames.
        for (int i = 0; i < tomatoNum; i++)
            if (tmtIsExist[i])
                tmtCheck(i);
            else if (tmtIntervalCount == 0)
            {
                createTmt(i);
                tmtIsExist[i] = true;
                tmtIntervalCount = tmtInterval;
            }
        if (tmtIntervalCount > 0)
            tmtIntervalCount--;
        tmtMeterUpdate();
        // After death, gameTime keeps counting, and Score is requested on each frame once dieCount
        // passes 200.
        if (!IsExist)
            dieCount++;
        if (dieCount > 200)
        {
            Application.LoadLevel("Score");
            Debug.Log("ゲーム終了");
        }
        gameTime++;
    }
    public virtual void boxCreate(int n)
    {
        Vector3 position = transform.position;
        // New boxes appear 5 units above the player.
        position.y = position.y + 5;
        boxObjArray[n] = (GameObject)Instantiate(boxPrefab, position, Quaternion.identity);
    }
    public virtual void boxDestroy()
    {
        // Destroys the oldest box and shifts the rest down one place; boxCreate then overwrites
        // the last slot.
        Destroy(boxObjArray[0]);
        for (int i = 0; i < canExistBoxNum - 1; i++)
            boxObjArray[i] = boxObjArray[i + 1];
    }
    public virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
        Rigidbody attachedRigidbody = hit.collider.attachedRigidbody;
        if (hit.gameObject.tag == "Objects")
        {
            if (attachedRigidbody == null || attachedRigidbody.isKinematic)
                return;
            // A steep downward move, which means standing on the object, does not push it; other
            // contacts set its velocity to 3 times the horizontal move direction.
            if (hit.moveDirection.y < -0.3f)
                return;
            Vector3 pushDir = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);
            float pushPower = 3f;
            attachedRigidbody.velocity = pushDir * pushPower;
        }
        if (hit.gameObject.tag == "Gem")
        {
            int gemNum = ((Gem)hit.gameObject.GetComponent(typeof(Gem))).getGemNum();
            int count = ((GUIScript)GetComponent(typeof(GUIScript))).gemGetting(gemNum,
                Camera.main.WorldToScreenPoint(hit.transform.position));
            // The count is added only if the gem's state is 1; the state is then set to 0 and the
            // gem destroyed, so it can't be counted twice.
            if (((Gem)hit.gameObject.GetComponent(typeof(Gem))).getState() == 1)
            {
                gemHoldNum[gemNum] = gemHoldNum[gemNum] + count;
                gemTotalNum[gemNum] = gemTotalNum[gemNum] + count;
            }
            ((Gem)hit.gameObject.GetComponent(typeof(Gem))).setState(0);
            Destroy(hit.gameObject);
            audio.PlayOneShot(getGemSE);
        }
    }
    public virtual void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Tomato" && !(IsMuteki))
        {
            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).renderer.enabled = false;
            renderer.enabled = false;
            // Hides the player and its children, and stops input and movement through IsExist; the
            // score gets gameTime / 1600, so 8000 frames scores 5.
            IsExist = false;
            ((Score)GameObject.FindWithTag("Score").GetComponent(typeof(Score)))
                .setScore(gameTime / 1600, gemTotalNum[0], gemTotalNum[1], gemTotalNum[2], gemTotalNum[3]);
            audio.Stop();
        }
    }
    public virtual void holdingObject()
    {
        // Each frame, the held object's velocity moves 20 percent closer to zero, which damps its
        // motion.
        holdingObj.rigidbody.velocity = Vector3.Lerp(holdingObj.rigidbody.velocity, Vector3.zero, 0.2f);
        if (Input.GetButton("BoxRaise"))
            if ((int)Mathf.Abs(transform.position.y - holdingObj.transform.position.y) < psiPower)
            {
                Vector3 holdingVelocity = holdingObj.rigidbody.velocity;
                holdingVelocity.y = holdingVelocity.y + 0.5f;
                holdingObj.rigidbody.velocity = holdingVelocity;
            }
        if (Input.GetButtonDown("HoldBox") ||
            !(Vector3.Distance(transform.position, holdingObj.transform.position) <= psiPower + 3))
        {
            // Releasing unparents the object, restores its gravity and removes its Halo.
            holdingObj.transform.parent = null;
            holdingObj.rigidbody.useGravity = true;
            isHold = false;
            Destroy(holdingObj.GetComponent("Halo"));
            holdingObj = null;
        }
    }
    public virtual void addHoldingObj(GameObject obj)
    {
        holdingObj = obj;
        isHold = true;
        // The object needs a Rigidbody: it is stopped and freed of gravity so it hangs, and the
        // Halo marks it as held.
        holdingObj.rigidbody.velocity = Vector3.zero;
        holdingObj.rigidbody.useGravity = false;
        holdingObj.AddComponent("Halo");
    }
    public virtual void createTmt(int n)
    {
        tomato[n] = (GameObject)Instantiate(tmtPrefab);
        ((Tomato)tomato[n].GetComponent(typeof(Tomato))).rndTmtSet(transform.position, tmtSpawnRange);
        int dropDivisor = 0;
        int mode = tmtMeter[0];
        if (mode == 0)
            dropDivisor = 22 - ((Skill)GetComponent(typeof(Skill))).getSkillGemALv() * 5;
        else if (mode == 1)
            dropDivisor = 30 - ((Skill)GetComponent(typeof(Skill))).getSkillGemALv() * 7;
        else if (mode == 2)
            dropDivisor = 66 - ((Skill)GetComponent(typeof(Skill))).getSkillGemALv() * 16;
        else if (mode == 3)
            dropDivisor = 128 - ((Skill)GetComponent(typeof(Skill))).getSkillGemALv() * 32;
        // The drop chance is 5/dropDivisor, e.g. mode 0 with skill level 0 gives 5/22. A higher
        // skill level lowers dropDivisor, and at 5 or less every tomato drops a gem. If the mode
        // is not 0–3, dropDivisor stays 0, so the check passes but tmtDropGem is left unchanged.
        if (UnityEngine.Random.Range(0, dropDivisor) < 5)
        {
            // For example, mode 0 gives kind 1 for 80 percent of rolls, kind 2 for 19 percent and
            // kind 3 for 1 percent; only modes 2 and 3 can give kind 4.
            int roll = UnityEngine.Random.Range(0, 100);
            if (mode == 0)
            {
                if (roll < 80)
                    tmtDropGem[n] = 1;
                if (roll >= 80 && roll < 99)
                    tmtDropGem[n] = 2;
                if (roll >= 99)
                    tmtDropGem[n] = 3;
            }
            else if (mode == 1)
            {
                if (roll < 60)
                    tmtDropGem[n] = 1;
                if (roll >= 60 && roll < 90)
                    tmtDropGem[n] = 2;
                if (roll >= 90)
                    tmtDropGem[n] = 3;
            }
            else if (mode == 2)
            {
                if (roll < 35)
                    tmtDropGem[n] = 1;
                if (roll >= 35 && roll < 75)
                    tmtDropGem[n] = 2;
                if (roll >= 75 && roll < 99)
                    tmtDropGem[n] = 3;
                if (roll >= 99)
                    tmtDropGem[n] = 4;
            }
            else if (mode == 3)
            {
                if (roll < 30)
                    tmtDropGem[n] = 1;
                if (roll >= 30 && roll < 60)
                    tmtDropGem[n] = 2;
                if (roll >= 60 && roll < 99)
                    tmtDropGem[n] = 3;
                if (roll >= 99)
                    tmtDropGem[n] = 4;
            }
        }
        // test is true only before the first meter shift, because Start sets it after tmtMode and
        // every later tmtMode clears it.
        tmttest[n] = test;
    }
    public virtual void tmtCheck(int n)
    {
        // Tomato state 0 means the tomato is finished: it leaves a bomb and its gem, then the slot
        // is freed for refilling.
        if (((Tomato)tomato[n].GetComponent(typeof(Tomato))).getState() == 0)
        {
            Instantiate(bombPrefab, tomato[n].transform.position, Quaternion.identity);
            if (tmtDropGem[n] == 1)
                Instantiate(gemPrefab, tomato[n].transform.position, Quaternion.identity);
            if (tmtDropGem[n] == 2)
                Instantiate(gem2Prefab, tomato[n].transform.position, Quaternion.identity);
            if (tmtDropGem[n] == 3)
                Instantiate(gem3Prefab, tomato[n].transform.position, Quaternion.identity);
            if (tmtDropGem[n] == 4)
                Instantiate(gem4Prefab, tomato[n].transform.position, Quaternion.identity);
            tmtDropGem[n] = 0;
            Destroy(tomato[n]);
            tmtIsExist[n] = false;
            tmttest[n] = false;
        }
    }
    public virtual void tmtMeterUpdate()
    {
        tmtMeterTime++;
        // Every 1600 frames, the queue shifts left and the new front mode is applied. A fresh tail
        // entry is rolled with odds set by gameTime, so each roll becomes current four shifts, or
        // 6400 frames, later.
        if (tmtMeterTime >= 1600)
        {
            tmtMeterTime = 0;
            for (int i = 0; i < tmtMeterNum; i++)
                tmtMeter[i] = tmtMeter[i + 1];
            tmtMode(tmtMeter[0]);
            int num = UnityEngine.Random.Range(0, 100);
            if (gameTime < 4800)
            {
                if (num < 50)
                    tmtMeter[4] = 0;
                if (num >= 50 && num < 99)
                    tmtMeter[4] = 1;
                if (num >= 99)
                    tmtMeter[4] = 2;
            }
            else if (gameTime < 1000 * 16)
            {
                if (num < 40)
                    tmtMeter[4] = 0;
                if (num >= 40 && num < 90)
                    tmtMeter[4] = 1;
                if (num >= 90)
                    tmtMeter[4] = 2;
            }
            else if (gameTime < 1000 * 2 * 16)
            {
                // For example, gameTime 20000 falls in this band, where rolls 0 to 39 give mode 0,
                // 40 to 79 mode 1, 80 to 94 mode 2 and 95 to 99 mode 3.
                if (num < 40)
                    tmtMeter[4] = 0;
                if (num >= 40 && num < 80)
                    tmtMeter[4] = 1;
                if (num >= 80 && num < 95)
                    tmtMeter[4] = 2;
                if (num >= 95)
                    tmtMeter[4] = 3;
            }
            else if (gameTime < 56000)
            {
                if (num < 30)
                    tmtMeter[4] = 0;
                if (num >= 30 && num < 60)
                    tmtMeter[4] = 1;
                if (num >= 60 && num < 80)
                    tmtMeter[4] = 2;
                if (num >= 80)
                    tmtMeter[4] = 3;
            }
            else if (gameTime < 72000)
            {
                if (num < 20)
                    tmtMeter[4] = 0;
                if (num >= 20 && num < 40)
                    tmtMeter[4] = 1;
                if (num >= 40 && num < 70)
                    tmtMeter[4] = 2;
                if (num >= 70)
                    tmtMeter[4] = 3;
            }
            else if (gameTime < 88000)
            {
                if (num < 10)
                    tmtMeter[4] = 0;
                if (num >= 10 && num < 30)
                    tmtMeter[4] = 1;
                if (num >= 30 && num < 60)
                    tmtMeter[4] = 2;
                if (num >= 60)
                    tmtMeter[4] = 3;
            }
            else if (gameTime < 120000)
            {
                if (num < 10)
                    tmtMeter[4] = 0;
                if (num >= 10 && num < 20)
                    tmtMeter[4] = 1;
                if (num >= 20 && num < 50)
                    tmtMeter[4] = 2;
                if (num >= 50)
                    tmtMeter[4] = 3;
            }
            else
            {
                if (num < 3)
                    tmtMeter[4] = 0;
                if (num >= 3 && num < 10)
                    tmtMeter[4] = 1;
                if (num >= 10 && num < 40)
                    tmtMeter[4] = 2;
                if (num >= 40)
                    tmtMeter[4] = 3;
            }
        }
    }
    public virtual int getGameTime() { return gameTime; }
    public virtual void tmtMode(int n)
    {
        test = false;
        // Values outside 0 to 3 leave the previous settings in place; higher modes spawn more
        // often, in a tighter range and faster.
        switch (n)
        {
            case 0: tmtInterval = 30; tmtSpawnRange = 60; tmtMaxSpeed = 20; tmtMinSpeed = 8; break;
            case 1: tmtInterval = 22; tmtSpawnRange = 50; tmtMaxSpeed = 25; tmtMinSpeed = 10; break;
            case 2: tmtInterval = 10; tmtSpawnRange = 40; tmtMaxSpeed = 30; tmtMinSpeed = 15; break;
            case 3: tmtInterval = 4; tmtSpawnRange = 35; tmtMaxSpeed = 40; tmtMinSpeed = 25; break;
        }
    }
    public virtual int getDieCount() { return dieCount; }
    public virtual int getGemHoldNum(int n) { return gemHoldNum[n]; }
    public virtual void reduceGemHoldNum(int n, int r)
    {
        // Only the spendable count drops here; gemTotalNum stays as it is, so spent gems still
        // count in the score.
        gemHoldNum[n] = gemHoldNum[n] - r;
    }
    public virtual void reduceHutHP()
    {
        hutHP--;
        Debug.Log(string.Empty + hutHP);
    }
    /// <summary>
    /// Progress through the current meter period as a fraction, for example 800 frames gives 0.5.
    /// </summary>
    public virtual float getTmtMeterTime() { return tmtMeterTime / 1600f; }
    public virtual int getTmtMeter(int n) { return tmtMeter[n]; }
    public virtual int getTmtMaxSpeed() { return tmtMaxSpeed; }
    public virtual int getTmtMinSpeed() { return tmtMinSpeed; }
    public virtual int getHutHP() { return hutHP; }
    public virtual int getHutMaxHP() { return hutMaxHP; }
    public virtual void setWalkSpeed(float n) { walkSpeed = n; }
    public virtual void setJumpSpeed(float n) { jumpspeed = n; }
    public virtual void setCanExistBoxNum(int n) { canExistBoxNum = n; }
    public virtual void setPsiPower(int n) { psiPower = n; }
    public virtual void Main() { }
}
