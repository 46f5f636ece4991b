using UnityEngine;

/// <summary>
/// True when the settings turned the sound off; a race started then is silent.
/// </summary>
public class mute : MonoBehaviour
{
	public static bool mute1;
}
