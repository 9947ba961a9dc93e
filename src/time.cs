using UnityEngine;
/// <summary>
/// The level's clock. timeofEach is the seconds left, which GameManager's levelcomplete turns into
/// stars.
/// </summary>
public class time : MonoBehaviour
{
    public static float timeofEach;

    void Start()
    {
        // The level's time limit.
        timeofEach = 100f;
    }
    void Update()
    {
        timeofEach = timeofEach - Time.deltaTime;
    }
}
