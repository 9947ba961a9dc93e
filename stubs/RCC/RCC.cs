// Stand-in for the car controller asset (outside code, not to be had here): the camera's target
// and the two steering settings that the game's scripts set.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
}

public class RCC_Settings
{
    static RCC_Settings instance;
    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;

    public static RCC_Settings Instance
    {
        get
        {
            if (instance == null) instance = new RCC_Settings();
            return instance;
        }
    }
}
