/*
 * Drives a capture flag. Two seconds after Start it slides to its starting x and z at ground
 * height. It turns its fabric blue and retags itself "myFlag" on the side that owns it. While
 * isCarried is set, it rides on carriedBy and its collider is off. isCarried, isBot and
 * isOnlineMatch are SyncVars, and carriedBy must be set whenever isCarried is true.
 */
using UnityEngine;
using UnityEngine.Networking;

public class FlagController : NetworkBehaviour {

    public Material blueFlag;

    [SyncVar]
    public bool isCarried;
    public Transform carriedBy;

    // What UNet's build step generates for the SyncVar: gets and sets the field.
    public bool NetworkisCarried
    {
        get { return isCarried; }
        set { isCarried = value; }
    }

    public float carryHeight;

    public Vector3 initialPos;
    public Quaternion initialRot;

    [SyncVar]
    public bool isBot;

    [SyncVar]
    public bool isOnlineMatch;

    bool inPos;
    bool moveStarted;
	void Start () {
        // Keeps the spawn x and z but uses y 0, so the slide settles the flag on the ground.
        initialPos = new Vector3(transform.position.x, 0, transform.position.z);
        initialRot = transform.rotation;
        t = 0;
        inPos = false;
        moveStarted = false;
        Invoke("StartMove", 2);
	
        
	}

    void StartMove()
    {
        moveStarted = true;
    }

    public bool carriedSwitch = true;
	// Update is called once per frame
	void Update () {

        if (!inPos)
        {
            if (moveStarted)
            {
                // The slerp starts from the current position each frame while t grows, so the flag
                // eases in and reaches initialPos by the time t hits 1.
                transform.position = Vector3.Slerp(transform.position, initialPos, t);
                // t goes from 0 to 1 in 5 seconds.
                t += .2f * Time.deltaTime;
                if (t >= 1)
                {
                    inPos = true;
                }
            }
        }

        

        if (tag != "myFlag")
        {
            // Online, only the client with authority recolors the flag. Offline, any flag not
            // owned by a bot does.
            if((hasAuthority && isOnlineMatch) || (!isBot && !isOnlineMatch))//If it's my authority, set it to blue for me.
            {
                MeshRenderer[] allFlags = GetComponentsInChildren < MeshRenderer>();
                for (int i = 0; i < allFlags.Length; i++)
                {
                    if(allFlags[i].CompareTag("flagFabric"))
                    {
                        allFlags[i].material = blueFlag;
                    }
                }

                // Retagging makes the outer check fail from now on, so the recolor runs once.
                gameObject.tag = "myFlag";
            }

            
        }
        

        if (isCarried)
        {
     
            transform.SetParent(carriedBy.transform);
            GetComponent<CapsuleCollider>().enabled = false;

            transform.position = carriedBy.transform.position;
            // Carriers whose unitType is "catapult" turn the flag 90 degrees about y. All other
            // carriers tilt it 95 degrees about z.
            if (carriedBy.GetComponentInParent<UnitController>().unitType.CompareTo("catapult") == 0)
            {
                transform.rotation = Quaternion.Euler(carriedBy.transform.eulerAngles.x, carriedBy.transform.eulerAngles.y+90, carriedBy.transform.eulerAngles.z);
            }
            else
            {
                transform.rotation = Quaternion.Euler(carriedBy.transform.eulerAngles.x, carriedBy.transform.eulerAngles.y, carriedBy.transform.eulerAngles.z+95);
            }
            // Clearing carriedSwitch arms the release branch, so the drop reset runs once after
            // isCarried turns false.
            carriedSwitch = false;
        }
        else if (!isCarried && !carriedSwitch)
        {

         

            // On release the flag drops to y 0, stands upright at a 90 degree yaw, is unparented
            // and becomes collidable again.
            transform.position = new Vector3(transform.position.x, 0, transform.position.z);
            transform.rotation = Quaternion.Euler(0, 90, 0);

            transform.SetParent(null);
            GetComponent<CapsuleCollider>().enabled = true;
            carriedSwitch = true;
        }
    }


    float t = 0.0f;
}
