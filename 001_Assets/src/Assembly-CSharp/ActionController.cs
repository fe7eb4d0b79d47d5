/*
 * Component holding three animation-controller references, none assigned here; Awake and Start are
 * empty.
 */
using UnityEngine;

public class ActionController : MonoBehaviour
{
    private PlayerAnimationController weaopn;
    private PlayerAnimationController role;
    private PlayerAnimationController wing;

    void Awake()
    {

    }
    void Start()
    {

    }
}
