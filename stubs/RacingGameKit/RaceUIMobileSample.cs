// Stand-in for the Racing Game Kit's mobile race UI: only its race clock.
using UnityEngine;

public class RaceUIMobileSample : MonoBehaviour
{
	// The time since the race started, in scaled time, as minutes:seconds.hundredths.
	public static string time;
	float elapsed;

	void Update()
	{
		elapsed += Time.deltaTime;
		time = string.Format("{0}:{1:00.00}", (int)elapsed / 60, elapsed % 60);
	}
}
