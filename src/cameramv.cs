/*
 * Scrolls a map camera vertically by mouse drag, and moves a spot marker toward the highest
 * unlocked level button. Start locates that button, restores the spot's saved position and decides
 * whether the spot should animate. Each physics step, FixedUpdate moves the spot, turns drag input
 * into a target position via LeftMouseDrag, eases the camera toward that target and finally pins
 * its x, z and y range.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public class cameramv : MonoBehaviour {

    public GameObject spot;
    public GameObject eventList;
    public GameObject storyPop;

    public GameObject levelBtns;

    public Vector3 minCamPos;
    public Vector3 maxCamPos;

    public float speed = 2f;
    public float SmoothTimeX = 1f;
    private bool moving;
    private bool pressed;
    private bool spotmove;
    private Vector3 hit_position = Vector3.zero;
    private Vector3 current_position = Vector3.zero;
    private Vector3 camera_position = Vector3.zero;
    private Vector3 target_position;

    private int lastmax;
    private Vector3 maxt;
    private Vector3 newpos;

    private bool fixcam = true;

    void Start () {
        // The button whose name equals the highest unlocked level sets newpos, 5 units left of it
        // and 120 above, keeping the spot's z. If "LVUnlocked" is absent, newpos stays at zero.
        foreach (Transform child in levelBtns.transform) {

            if (PlayerPrefs.HasKey ("LVUnlocked")) {
                Controller.lvunlocks = PlayerPrefsX.GetIntArray ("LVUnlocked");
                if (int.Parse (child.name) == Controller.lvunlocks.Max ()) {
                    maxt = child.transform.localPosition;
                    newpos = new Vector3 (maxt.x - 5, maxt.y + 120, spot.transform.localPosition.z);
                }
            }
        }

        if (PlayerPrefs.HasKey ("posx")) {
            float x = PlayerPrefs.GetFloat ("posx");
            float y = PlayerPrefs.GetFloat ("posy");
            spot.transform.position = new Vector3 (x, y, spot.transform.position.z);
        }

        if (PlayerPrefs.HasKey ("lastmax")) {
            lastmax = PlayerPrefs.GetInt ("lastmax");
            // The spot animates only when the stored lastmax is below the current highest unlock.
            if (lastmax < Controller.lvunlocks.Max ()) {
                spotmove = true;
            }
        }

    }

    void FixedUpdate () {

        if (fixcam) {
            this.transform.position = new Vector3 (Mathf.Lerp (this.transform.position.x, spot.transform.position.x, SmoothTimeX), transform.position.y, transform.position.z);
            fixcam = false;
        }

        if (spotmove) {
            // Each step moves the spot at most 3 units, so a 120-unit gap takes 40 steps. Once
            // within reach, MoveTowards returns newpos exactly, which ends the move.
            spot.transform.localPosition = Vector3.MoveTowards (spot.transform.localPosition, newpos, 3);
            if (spot.transform.localPosition == newpos) {
                spotmove = false;
            }
        }

        // While either panel is showing, drag input is ignored, but the clamp at the end still
        // runs.
        if (storyPop.activeSelf || eventList.activeSelf) {
            //  do nothing
        }
        else {

            // A press is caught on the first physics step that sees the button held, since a
            // step may not run on the frame the press begins.
            if (Input.GetMouseButton (0) && !pressed) {
                hit_position = Input.mousePosition;
                camera_position = transform.position;
            }
            pressed = Input.GetMouseButton (0);

            if (Input.GetMouseButton (0)) {
                current_position = Input.mousePosition;
                LeftMouseDrag ();
                moving = true;
            }

            if (moving) {
                // Each step closes a speed × smoothDeltaTime share of the remaining distance: a
                // speed of 2 at 0.02 s closes 4%.
                transform.position = Vector3.Lerp (transform.position, target_position, speed * Time.smoothDeltaTime);
                if (transform.position == target_position) {
                    moving = false;
                }
            }

        }

        // x is always forced to 0 and z to -10, with y kept between minCamPos.y and maxCamPos.y.
        transform.position = new Vector3 (0, Mathf.Clamp (transform.position.y, minCamPos.y, maxCamPos.y), -10f);
    }

    void LeftMouseDrag () {
        // Both screen points get the same z, so their world difference reflects only the pointer's
        // movement.
        current_position.z = hit_position.z = camera_position.y;
        Vector3 cameraBack_position = Camera.main.ScreenToWorldPoint (current_position) - Camera.main.ScreenToWorldPoint (hit_position);
        // The difference is negated so that the content follows the pointer. Dragging down 2 world
        // units sets the target 2 units above the camera's position at the press.
        cameraBack_position = cameraBack_position * -1;
        target_position = camera_position + cameraBack_position;
    }

}
