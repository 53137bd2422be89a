/*
 * Reads touch input every frame once Start has enabled isHandleTouch, and turns it into cube
 * rotation or calls on cubemapOpen. A single finger not over UI rotates the cube when it is in the
 * top 40% of the screen, since touch y counts up from the bottom, and otherwise passes its drag
 * delta to MoveEvent. A two-finger pinch sends distance changes to ScaleEvent. Outside VR mode,
 * the tilt is accumulated in rotateLength, and ResetInfo clears that total.
 */
using UnityEngine;

public class TouchControl : MonoBehaviour {
    public CubeMapOpen cubemapOpen;
    public GameObject cube;
    public bool isHandleTouch = false;
    public bool IsCanRotateY { get; set; }
    /// <summary>
    /// Holds the finger distance after the last scale step, and is seeded when the second finger
    /// lands.
    /// </summary>
    private float lastDis = 0;
    private float speed = 6;             //x附加速度
    private float scaleDump = 0.1f;  //缩放系数
    private float rotateLength;

    /// <summary>
    /// 重置转轴信息
    /// </summary>
    public void ResetInfo() {
        // Clearing the total lets the cube tilt the full 3.5 degrees each way again from wherever
        // it now sits.
        rotateLength = 0;
    }
    // Start is called before the first frame update
    void Start() {
        isHandleTouch = true;
    }

    private bool PosIsInRotateArea(Vector3 pos) {
        float height = Screen.height;
        if (height * 0.6 <= pos.y) {
            return true;
        }

        return false;
    }

    private bool PosIsInMoveArea(Vector3 pos) {
        float height = Screen.height;
        // This is the exact complement of PosIsInRotateArea, so every single-finger touch
        // either rotates or moves.
        if (height * 0.6 > pos.y) {
            return true;
        }

        return false;
    }

    // Update is called once per frame
    void Update() {
        if (!isHandleTouch)
            return;

        if (Input.touchCount == 1) {
            if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)) {
                Touch touch = Input.GetTouch(0);
                if (PosIsInRotateArea(new Vector3(touch.position.x, touch.position.y, 0))) {
                    RotateEvent();
                } else if (PosIsInMoveArea(new Vector3(touch.position.x, touch.position.y, 0))) {
                    cubemapOpen.MoveEvent(touch.deltaPosition);
                }
            }
        } else if (Input.touchCount == 2) {
            // Only the first finger is checked against UI, so a pinch whose second finger is over
            // a control still scales.
            if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)) {
                var touch1 = Input.GetTouch(0);
                var touch2 = Input.GetTouch(1);
                if (touch2.phase == TouchPhase.Began) {
                    lastDis = Vector2.Distance(touch1.position, touch2.position);
                } else if (touch1.phase == TouchPhase.Moved && touch2.phase == TouchPhase.Moved) {
                    var nowDis = Vector2.Distance(touch1.position, touch2.position);
                    // Changes of one pixel or less leave lastDis alone, so slow pinches build up.
                    // For example, with lastDis 100, a distance of 100.8 does nothing, and a later
                    // 101.5 sends 1.5.
                    if (Mathf.Abs(nowDis - lastDis) > 1) {
                        cubemapOpen.ScaleEvent(nowDis - lastDis);
                        lastDis = nowDis;
                    }
                }
            }
        }
    }

    private void RotateEvent() {
        Touch touch = Input.GetTouch(0);
        Vector2 move = touch.deltaPosition;
        float otherSpeend = 0.5f;

        //baby左右转动
        if (Game.Instance.GetGameMode() == GameMode.VR) {
            if (IsCanRotateY) {
                // A horizontal drag turns the cube about the world vertical axis, and a vertical
                // drag tilts it about world right, each at half a degree per pixel.
                cube.transform.Rotate(Vector3.down * move.x * otherSpeend, Space.World);
                cube.transform.Rotate(Vector3.right * move.y * otherSpeend, Space.World);
            } else {
                cube.transform.Rotate(Vector3.right * move.y * otherSpeend, Space.World);
            }
        } else {
            float length = 3.5f;
            // Outside VR, tilt is capped at 3.5 degrees either side of the last reset, and
            // tiltStep is only the part that still fits. Example: rotateLength 3 and move.y 4 give
            // 3 + 2 = 5, clamped to 3.5, so tiltStep = 0.5.
            float currentLength = Mathf.Clamp(rotateLength + move.y * otherSpeend, -length, length);
            float tiltStep = currentLength - rotateLength;
            rotateLength = currentLength;
            cube.transform.Rotate(Vector3.right * tiltStep, Space.World);
        }
    }
}
