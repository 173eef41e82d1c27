/*
 * Gamepad navigation for a travel screen that picks a destination, using the frame shown by
 * TimeAttack's GUITexture as the highlighted button. Update forwards to MogaUpdate only while a
 * Moga controller is connected or DetectJoystics.isJoystic is set. MogaUpdate counts down one
 * 0.2-second timer shared by all inputs. A runs PressTravelBtn, which sends OnMouseUp to the
 * button tied to the current frame. B sends it straight to Back_button, and a full vertical push
 * runs SelectTravelBtn to swap to the neighbouring frame. The selection lives only in the texture,
 * so both methods must agree on which index means which button.
 */
using UnityEngine;

public class Moga_Travel_Ingame : MonoBehaviour {

    /// <summary>
    /// PressTravelBtn reads index 11 whenever the frame is not 5, so the array needs at least
    /// twelve entries or an A press throws.
    /// </summary>
    public Texture2D[] TimeAttackTexure;
    /// <summary>
    /// Each one receives OnMouseUp as though it had been tapped. Lake and Rocky each answer to two
    /// frames, one per ring.
    /// </summary>
    public GameObject Back_button, Lake_button, Rocky_button, Forest_button, Canyon_button, More_button;
    public GameObject TimeAttack;

    /// <summary>
    /// Starts at 0.2, so input is ignored for the first 0.2 s, and each accepted action resets it.
    /// </summary>
    float timer = 0.2f;
    // Use this for initialization
    void Start()
    {
    }

    private void PressTravelBtn()
    {

        // Frames 0 and 1 map to no button, so A does nothing on either ring's starting frame.
        // Example: from frame 0, two up pushes give 0→5→8, and A then sends OnMouseUp to
        // Rocky_button.
        if (TimeAttack.guiTexture.texture == TimeAttackTexure[5] || TimeAttack.guiTexture.texture == TimeAttackTexure[11])
        {
            Lake_button.SendMessage("OnMouseUp");
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[8] || TimeAttack.guiTexture.texture == TimeAttackTexure[10])
        {
            Rocky_button.SendMessage("OnMouseUp");
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[9])
        {
            Canyon_button.SendMessage("OnMouseUp");
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[4])
        {
            Forest_button.SendMessage("OnMouseUp");
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[2] || TimeAttack.guiTexture.texture == TimeAttackTexure[3])
        {
            Back_button.SendMessage("OnMouseUp");
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[6] || TimeAttack.guiTexture.texture == TimeAttackTexure[7])
        {
            More_button.SendMessage("OnMouseUp");
        }
    }
    private void MogaUpdate()
    {
        timer -= Time.deltaTime;
        // Inputs are checked in the order A, B, stick, so only the first held input acts in a
        // frame, and the rest wait for the next 0.2 s window.
        if (MogaInput.GetKey(MKeyCode.A))
        {
            if (timer < 0)
            {
                PressTravelBtn();
                timer = 0.2f;
            }
        }
        else if (MogaInput.GetKey(MKeyCode.B))
        {
            if (timer < 0)
            {
                Back_button.SendMessage("OnMouseUp");
                timer = 0.2f;
            }
        }
        else if (MogaInput.GetAxis("Vertical") == 1 || MogaInput.GetAxis("Vertical") == -1)
        {
            if (timer < 0)
            {
                SelectTravelBtn();
                timer = 0.2f;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (MogaInput.GetControllerState() == MogaState.kStateConnected || DetectJoystics.isJoystic)
        {
            MogaUpdate();
        }
    }

    /// <summary>
    /// Two rings that never join. The first goes 0→5→8→9→4→2→6→0 on up (+1) and in reverse on down.
    /// The second goes 1→11→10→3→7→1 on up and in reverse on down. The second ring has no Canyon or
    /// Forest frame, so those buttons can't be reached from it. Which ring is in use depends only
    /// on the texture TimeAttack starts with. Adding a frame means linking it into one ring in both
    /// directions and mapping it in PressTravelBtn.
    /// </summary>
    void SelectTravelBtn()
    {
        if (TimeAttack.guiTexture.texture == TimeAttackTexure[0])
        {
            // SelectTravelBtn reads the stick itself and takes any reading other than 1 as down.
            // This matches MogaUpdate, which calls it only on ±1.
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[5];
            }
            else
            {
                // Down from frame 0 wraps to frame 6, the More button, at the far end of the first
                // ring.
                TimeAttack.guiTexture.texture = TimeAttackTexure[6];
            }
        }

        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[5])
        {
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[8];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[0];
            }
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[8])
        {
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[9];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[5];
            }
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[9])
        {
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[4];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[8];
            }
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[4])
        {
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[2];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[9];
            }
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[2])
        {
            // Up from Back (frame 2) goes to More (frame 6), and up again returns to the neutral
            // frame 0.
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[6];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[4];

            }

        }

        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[6])
        {
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[0];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[2];

            }
        }

        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[1])
        {
            // Start of the second ring: up from the neutral frame 1 lands on its Lake frame 11.
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[11];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[7];

            }
        }

        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[11])
        {
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[10];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[1];

            }
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[10])
        {
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[3];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[11];

            }
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[3])
        {
            // Frame 3 is the second ring's Back frame. Up goes to More (frame 7) and down to Rocky
            // (frame 10).
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[7];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[10];

            }
        }
        else if (TimeAttack.guiTexture.texture == TimeAttackTexure[7])
        {
            if (MogaInput.GetAxis("Vertical") == 1)
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[1];
            }
            else
            {
                TimeAttack.guiTexture.texture = TimeAttackTexure[3];

            }
        }

    }
}
