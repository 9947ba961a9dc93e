using UnityEngine;
/// <summary>
/// The garage screen. bikeselect is the bike that it picked (1 to 4); GameManager's Start reads it.
/// </summary>
public class garageManager : MonoBehaviour
{
    public static int bikeselect;
}
