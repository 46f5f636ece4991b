// Stand-in for the motorbike kit: the bike's points and the messages that the scripts send the
// player, and the player's HUD. Nothing is driven or drawn.
using UnityEngine;

public class MotorControl : MonoBehaviour
{
	// This race's points, and the points of all races won.
	public static int score, totalscore;

	void YouWin()
	{
		totalscore += score;
		Debug.Log("MotorControl: won, the bike stops; total score " + totalscore);
	}

	void YouLose()
	{
		Debug.Log("MotorControl: lost, the bike stops");
	}

	void PlayerPosition()
	{
		Debug.Log("MotorControl: PlayerPosition, the rider stands the bike back up");
	}
}

public class MotorGUI : MonoBehaviour { }
