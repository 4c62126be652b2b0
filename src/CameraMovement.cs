/*
 * Lets the first touch drag the object sideways, and on release snaps the main camera to one of
 * three stops at x = -10, 0 or 10. A touch counts only if it begins near a stop; the drag offset
 * is applied while the finger moves. On release, a direction is chosen and MoveDiscrete eases the
 * camera there, rescheduling itself until it arrives. Every frame ends by clamping x to the range
 * -15 to 15.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    private Vector3 touchPos;
    private Vector3 touchPoint;
    private Vector3 initialPoint;
    private Camera cam;
    /// <summary>
    /// Destination x of the snap; MoveDiscrete reads it on every step.
    /// </summary>
    public float target;
    private float vel;
    public float smoothTime = 0.1f;
    /// <summary>
    /// With the default 0, any release that lands away from the touch's start point triggers a
    /// snap.
    /// </summary>
    public float discreteJumpThreshold = 0f;
    private float initialTransX;
    public bool tempIgnore;
    public bool ignoreThisTouch;
    private float maxErrorFromStartPos;
    private float maxErrorFromStartPosA;

    void Start()
    {
        cam = Camera.main;
        tempIgnore = false;
        ignoreThisTouch = false;
        maxErrorFromStartPos = 0.2f;
        maxErrorFromStartPosA = 0.3f;
    }

    void Update()
    {
        if(Input.touchCount > 0)
        {
            touchPos = Input.GetTouch(0).position;
            // Only the screen x feeds the conversion, so just touchPoint.x is meaningful.
            touchPoint = cam.ScreenToWorldPoint(new Vector3(touchPos.x, 0, 0));

            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // The start point is recorded only within 0.2 of a stop; for example, 9.85
                // qualifies but 9.75 does not.
                if((transform.position.x < -10 + maxErrorFromStartPos && transform.position.x > -10 - maxErrorFromStartPos) || (transform.position.x < maxErrorFromStartPos && transform.position.x > -maxErrorFromStartPos) || (transform.position.x < 10 + maxErrorFromStartPos && transform.position.x > 10 - maxErrorFromStartPos))
                {
                    initialPoint = touchPoint;
                    initialTransX = transform.position.x;
                    target = initialTransX;
                    vel = 0;
                }

                // The wider 0.3 band decides whether the touch is used at all; a touch starting at
                // 0.25 passes here but keeps the previous touch's initialPoint.
                if((transform.position.x < -10 + maxErrorFromStartPosA && transform.position.x > -10 - maxErrorFromStartPosA) || (transform.position.x < maxErrorFromStartPosA && transform.position.x > -maxErrorFromStartPosA) || (transform.position.x < 10 + maxErrorFromStartPosA && transform.position.x > 10 - maxErrorFromStartPosA))
                {
                    ignoreThisTouch = false;
                }
                else
                {
                    ignoreThisTouch = true;
                }
            }
            else
            {
                // Each Moved frame adds 0.4 of the whole offset from the start point, so a held
                // offset keeps accumulating.
                if(Input.GetTouch(0).phase == TouchPhase.Moved && !ignoreThisTouch)
                {
                    transform.position = transform.position + (0.4f * (initialPoint - touchPoint)); //0.4 to slow down the movement in touch movement based action

                }
                    
                else
                    if(Input.GetTouch(0).phase == TouchPhase.Ended && !ignoreThisTouch)
                {
                    // tempIgnore is true while a snap is running, so the current target is kept.
                    if(Mathf.Abs(initialPoint.x - touchPoint.x) > discreteJumpThreshold && !tempIgnore)
                    {
                        // A positive drift from the start picks the stop to the right: from -10
                        // (below -8) it goes to 0, otherwise to 10, so a drag from 10 returns to
                        // 10.
                        if(transform.position.x - initialTransX > 0)
                        {
                            //left or initial
                            if(initialTransX < -8)
                                //far left
                                target = 0;
                            else
                                //right or initial
                                target = 10;

                            // Seeds SmoothDamp's velocity in the direction of travel.
                            vel = 4f;
                        }
                        else
                        {
                            //right or initial
                            if(initialTransX > 8)
                                //far right
                                target = 0;
                            else
                                //left or initial
                                target = -10;

                            vel = -4f;
                        }
                    }

                    // Runs even for a short swipe, so the camera eases back to the start screen; a
                    // snap still running is replaced.
                    CancelInvoke("MoveDiscrete");
                    MoveDiscrete();
                }
            }
        }

        // Keeps x within the band around the three stops.
        transform.position = new Vector3(Mathf.Clamp(transform.position.x, -15, 15), transform.position.y, transform.position.z);
    }

    public void MoveDiscrete()
    {
        tempIgnore = true;

        // The 0.001 tolerance ends the recursion once the camera is effectively at target.
        if(Camera.main.transform.position.x > target+0.001f || Camera.main.transform.position.x < target-0.001f)
        {
            float x = Mathf.SmoothDamp(Camera.main.transform.position.x, target, ref vel, smoothTime);
            Camera.main.transform.position = new Vector3(x, Camera.main.transform.position.y, Camera.main.transform.position.z);
            // A delay of one frame time runs the next step at about the next frame.
            Invoke("MoveDiscrete", Time.deltaTime);
        }
        else
        {
            // Releases the lock so the next swipe can choose a new target.
            tempIgnore = false;
        }
        
    }
}
