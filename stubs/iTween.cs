// A small working replacement for iTween: MoveTo moves the target at an even speed for `time` seconds.
using UnityEngine;

public class iTween : MonoBehaviour
{
    private Vector3 to;
    private float time;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        var tween = target.AddComponent<iTween>();
        (tween.to, tween.time) = (position, time);
    }

    private void Update()
    {
        var share = Time.deltaTime / time;
        time -= Time.deltaTime;
        transform.position = Vector3.Lerp(transform.position, to, share);
    }
}
