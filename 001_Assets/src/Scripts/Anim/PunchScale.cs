/*
 * Plays an endless 10% scale punch on this object, each cycle lasting speed seconds.
 */
using DG.Tweening;
using UnityEngine;

public class PunchScale : MonoBehaviour {
    public float speed = 1;
    private void Awake() {
        this.transform.DOPunchScale(Vector3.one*0.1f, this.speed,10, 1).SetLoops(-1).SetEase(Ease.Linear).Play();
    }
}
