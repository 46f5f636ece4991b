/*
 * Holds Play Games identifiers for one leaderboard and ten achievements, and connects to Play
 * Games Services when gameConfigs.ForMobile is set. Start initializes the service and subscribes
 * to sign-in success, which sets isSignG; OnDisable removes that subscription. checkAchievments
 * unlocks achievements according to mynewmeu.LevelNum.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour
{
	public static string LB_1="YOUR_LEADERBOARD_ID_1";
	public static string ACH_1="YOUR_ACHIEVEMENT_ID_1";
	public static string ACH_2="YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3="YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4="YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5="YOUR_ACHIEVEMENT_ID_5";
	
	public static string ACH_6="YOUR_ACHIEVEMENT_ID_6";
	public static string ACH_7="YOUR_ACHIEVEMENT_ID_7";
	public static string ACH_8="YOUR_ACHIEVEMENT_ID_8";
	public static string ACH_9="YOUR_ACHIEVEMENT_ID_9";
	public static string ACH_10="YOUR_ACHIEVEMENT_ID_10";
	

	/// <summary>
	/// Set to true only by authenticationSucceededEvent; the shown code never sets it back to
	/// false.
	/// </summary>
	public static bool isSignG=false;
	
	void Start()
	{
       
        // Any exception from init or the subscription is caught and logged, so isSignG stays
        // false.
        try 
        { 
 	    if (gameConfigs.ForMobile)
			{
			PlayGameServices.init("YOUR_PLAY_GAMES_APP_ID",true,true,true);
			GPGManager.authenticationSucceededEvent+=authenticationSucceededEvent;
	
			}
			
		}
		catch
		{
		Debug.Log("ERROR");
		}
		
	}
	
	
	void Update () {
	
	
	
	}
	
	
	void OnDisable()
	{
		if(gameConfigs.ForMobile)
		GPGManager.authenticationSucceededEvent-=authenticationSucceededEvent;

	}
	
	
	
	
	private void authenticationSucceededEvent( string param )
		{
			isSignG=true;
		}
		
		
		
		
		
	
	
	
	public static void checkAchievments()
	{
		if (gameConfigs.ForMobile)
		{
			// Checks are cumulative, so LevelNum 3 unlocks ACH_1, ACH_2 and ACH_3 on each call.
			if (mynewmeu.LevelNum>=1)
			PlayGameServices.unlockAchievement(GSConfig.ACH_1,true);
			if (mynewmeu.LevelNum>=2)
			PlayGameServices.unlockAchievement(GSConfig.ACH_2,true);
			if (mynewmeu.LevelNum>=3)
			PlayGameServices.unlockAchievement(GSConfig.ACH_3,true);
			if (mynewmeu.LevelNum>=4)
			PlayGameServices.unlockAchievement(GSConfig.ACH_4,true);
			if (mynewmeu.LevelNum>=5)
			PlayGameServices.unlockAchievement(GSConfig.ACH_5,true);
		}
	}
	
	
}
