using UnityEngine;

/// <summary>
/// The garage. The level chosen in the menu, or unlocked by a win, waits here for the race.
/// </summary>
public class BikeSelection : MonoBehaviour
{
	public static int levelselected;
}
