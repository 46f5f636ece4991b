using UnityEngine;

/// <summary>
/// The main menu, on the Menu object. The race and the result screens set its statics before they
/// load "new menu".
/// </summary>
public class mynewmeu : MonoBehaviour
{
	public static int LevelNum;

	public static int levelstoopen;

	public static int numbers;

	/// <summary>
	/// Sent by the settings' back button: the menu slides back into view as the settings panel
	/// leaves.
	/// </summary>
	void MenuChecking()
	{
		iTween.MoveTo(gameObject, iTween.Hash("x", 0, "easeType", iTween.EaseType.easeOutSine));
	}
}
