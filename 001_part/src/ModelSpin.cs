/*
 * Spins this object with a one-finger drag and lets it coast afterwards. Each frame, drag deltas
 * become per-axis speeds, holding still stops the spin, and while it is active the object turns in
 * world space with speeds shrinking by 0.95 per frame.
 */
using UnityEngine;


public class ModelSpin : MonoBehaviour
{
	Quaternion originalRotation;
	public float rotationRate = 0.2f;
	Vector2 lastTouchPos;
	int staticTouchCount;
	float rotationDampening = 0.95f;
	float rotationSpeedX;
	float rotationSpeedY;
	bool touchSpinActive;
	
	// Use this for initialization
	void Start () {
		originalRotation = transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
		// apply touch spin behaviour
    	if (Input.touchCount == 1)
    	{
    	    Touch touch = Input.touches[0];
        	touchSpinActive = true;

        if (touch.phase == TouchPhase.Moved)
        {
            staticTouchCount = 0;
            // Horizontal drag becomes rotation about world Y and vertical drag about X, which is
            // why the Rotate arguments below are swapped; a 50-pixel move at rate 0.2 gives 10
            // degrees.
            rotationSpeedX = (touch.position.x - lastTouchPos.x) * rotationRate;
            rotationSpeedY = (touch.position.y - lastTouchPos.y) * rotationRate;
            lastTouchPos.x = touch.position.x;
            lastTouchPos.y = touch.position.y;
        }
        else if (touch.phase == TouchPhase.Began)
        {
            lastTouchPos.x = touch.position.x;
            lastTouchPos.y = touch.position.y;
        }
        else if (touch.phase == TouchPhase.Stationary)
        {
            staticTouchCount++;
            // One stationary frame is tolerated, but a second one stops the spin.
            if (staticTouchCount > 1)
            {
                touchSpinActive = false;
            }
        }
        else if (touch.phase == TouchPhase.Ended)
        {
            // Lifting after holding still stops the spin, while lifting mid-drag leaves it
            // coasting.
            if (staticTouchCount > 0)
            {
                staticTouchCount = 0;
                touchSpinActive = false;
            }
        }
    }


    if (touchSpinActive)
    {
        transform.Rotate(rotationSpeedY, rotationSpeedX, 0, Space.World);

        // Apply rotation dampening
        rotationSpeedX *= rotationDampening;
        rotationSpeedY *= rotationDampening;

        // Squared speeds under 0.05 mean under about 0.22 degrees per frame, so a 10-degree start
        // coasts roughly 74 frames.
        if (rotationSpeedX* rotationSpeedX < 0.05 && rotationSpeedY* rotationSpeedY < 0.05)
        {
            touchSpinActive = false;
        }
    }
	}
}
