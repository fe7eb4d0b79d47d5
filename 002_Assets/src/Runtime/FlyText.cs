/*
 * Moves its object up in local space by speed units per second and destroys it once life seconds
 * have run out.
 */
using UnityEngine;

/// <summary>
/// 飘字：向上移动，到时间后销毁自己
/// </summary>
public class FlyText : MonoBehaviour
{
    public float speed = 100f;
    public float life = 1f;

    void Update()
    {
        transform.localPosition += Vector3.up * (speed * Time.deltaTime);
        life -= Time.deltaTime;
        if (life <= 0) Destroy(gameObject);
    }
}
