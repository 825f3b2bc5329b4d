// Stand-in for the engine maker's standard SmoothFollow camera script: only the fields the scripts
// set and a LateUpdate that keeps its object distance behind and height above the target.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;

    void LateUpdate()
    {
        if (target == null) return;
        transform.position = target.position - target.forward * distance + Vector3.up * height;
        transform.LookAt(target);
    }
}
