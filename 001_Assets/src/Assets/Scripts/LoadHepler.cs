/*
 * Hides its own GameObject as soon as it starts.
 */
using UnityEngine;

public class LoadHepler : MonoBehaviour
{
    void Start()
    {
        this.gameObject.SetActive(false);
    }
}
