/*
 * Moves its object in the x-y plane and resizes it evenly, each by a pixel amount times a fixed
 * factor.
 */
using UnityEngine;

public class CubeMapOpen : MonoBehaviour {
    private float moveFactor = 0.01f;    //每像素移动距离
    private float scaleFactor = 0.001f;  //每像素缩放量

    /// <summary>
    /// 在屏幕平面内移动
    /// </summary>
    public void MoveEvent(Vector2 delta) {
        transform.position = transform.position + new Vector3(delta.x, delta.y, 0) * moveFactor;
    }

    /// <summary>
    /// 按双指距离变化缩放，张开放大，捏合缩小
    /// </summary>
    public void ScaleEvent(float value) {
        // Additive rather than proportional: a value of 200 adds 0.2 to each axis, whatever the
        // current scale.
        transform.localScale = transform.localScale + Vector3.one * (value * scaleFactor);
    }
}
