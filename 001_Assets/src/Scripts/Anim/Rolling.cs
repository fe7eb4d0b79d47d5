/*
 * Spins this object every frame around each selected axis at perAngle times 100 degrees per
 * second.
 */
using UnityEngine;

/// <summary>
/// 旋转
/// </summary>
public class Rolling : MonoBehaviour
{
    public float perAngle;
    public bool x;
    public bool y;
    public bool z;
    void LateUpdate()
    {
        var tmpx = 0f;
        var tmpy = 0f;
        var tmpz = 0f;
        if (x)
        {
            tmpx = this.perAngle * 100;
        }
        if (y)
        {
            tmpy = this.perAngle * 100;
        }
        if (z)
        {
            tmpz = this.perAngle * 100;
        }
        // Multiplying by deltaTime makes speed frame-rate independent; perAngle 0.5 turns 50
        // degrees per second.
        transform.Rotate(tmpx*Time.deltaTime, tmpy * Time.deltaTime, tmpz * Time.deltaTime);
    }
}
