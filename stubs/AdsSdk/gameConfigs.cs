// Stand-in for the ads, sharing and more-games SDK: it shows no ad, page or share sheet, and logs
// what it would show.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public const string LEVELCOMPLETE_page = "level-complete page", LEVELFAIL_page = "level-fail page";
	// True, as on the phone.
	public static bool ForMobile = true;
	public static gameConfigs mee;

	void Awake()
	{
		mee = this;
	}

	public void runActions(string page)
	{
		Debug.Log("gameConfigs.runActions: the " + page + " would show its ads");
	}

	public static void moreGames()
	{
		Debug.Log("gameConfigs.moreGames: the more-games page would show");
	}
}

public static class GameConfigs2015
{
	public static void shareNew(string text, string title)
	{
		Debug.Log("GameConfigs2015.shareNew: " + title + ": " + text);
	}
}

public static class WebViewTest
{
	// False while no more-games page shows; this stand-in shows none.
	public static bool ismoreGamesShowing;
}
