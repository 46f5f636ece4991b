/*
 * Runs the end-of-race result screens for a level: the completion panel when Rank1, Rank2 or Rank3
 * is called, and the failed panel when Rank4 or Rank5 is called. Awake hides both panels and the
 * score and time labels, clears both outcome flags, and starts a three-second wait before looking
 * up the Player-tagged object. A Rank call sets an outcome flag and then looks up that panel's
 * textures by name. A coroutine waits three seconds, stops the race GUI, fills in the labels and
 * animates the panel in with iTween. Update hit-tests taps against the cached textures only once a
 * flag is set.
 */
using UnityEngine;
using System.Collections;

public class Inlevelrank : MonoBehaviour 
{

	/// <summary>
	/// Neither scene name is read by the code shown here; the buttons load scenes by literal names
	/// in Update.
	/// </summary>
	public string homelevel= "3d menu";

	public string nlevel= "3d menu";

	/// <summary>
	/// Speed readout, found and pinned near the bottom-left in Awake, then hidden when either
	/// result panel opens.
	/// </summary>
	private GUITexture speed;

	private GameObject racemanager;

	public GameObject player;


	private GUITexture Achievements;

	private GUITexture Bg;

	private GUITexture Buttonbar;

	private GUITexture Fb;

	private GUITexture Leaderboard;

	private GUITexture Levelstatus;

	private GUITexture Logo;

	private GUITexture Moregames;

	private GUITexture Next;

	private GUITexture Replay;

	private GUITexture Screenpage;

	private GUITexture Star;

	private GUITexture Timebar;


	private GUITexture failedbg;

	private GUITexture ftimebar;

	private GUITexture fstar;

	private GUITexture fretry;

	private GUITexture fscreenpage;

	private GUITexture fmoregames;

	private GUITexture flogo;

	private GUITexture fbuttonbar;

	/// <summary>
	/// Level number written as progress by Rank1 to Rank3, so it must be set before a win is
	/// reported.
	/// </summary>
	public int nextno;

	/// <summary>
	/// Gates the completion-panel branch of Update. It is set before LevelCompleted assigns Replay,
	/// Next and the other buttons, but both happen in the same call, so they are assigned before
	/// the next Update reads them.
	/// </summary>
	public bool lcompleted;

	
	public bool lfailed;

	public GUIText fscore;

	public GUIText ftime;

	public GUIText lscore;

	public GUIText ltime;
     
	public GameObject Levelcomp;

	public GameObject Levelfail;

	public GUITexture lc;

	public GUITexture lfail;

	public GUITexture sidedecor;



	public GUITexture postionorb;

	public GUITexture one;

	public GUITexture two;

	public GUITexture three;

	public GUITexture achvmnt;

	public GUITexture leaderboard;

    public GUITexture fb; 

	public GUITexture nextlevel;

	public GUITexture more;

	public GUITexture retry;

	public GUITexture home;

	public GUITexture sidedecorf;

	public Texture five;

	public Texture four;

	public GUITexture money;

	public GUITexture time;


	/// <summary>
	/// Starts with both panels and all four labels hidden so nothing from the result screens shows
	/// during the race.
	/// </summary>
	void Awake()
	{
		speed= GUIUtils.FindAndFit("SPEED");
		speed.transform.position= new Vector3( 0.03f, 0.08f ,0);

		racemanager= GameObject.Find("_RaceManager");

		Levelcomp.gameObject.active= false;
		Levelfail.gameObject.active= false;
		lscore.gameObject.active= false;
		ltime.gameObject.active= false;

		fscore.gameObject.active= false;
		ftime.gameObject.active= false;

		lfailed= false;
		lcompleted= false;
		// Player is looked up only after three seconds, so a Rank call must not arrive before then
		// unless player was assigned in the inspector.
		StartCoroutine("FindPlayer");
        // -1 is Unity's never-sleep value, which keeps the screen awake during the race.
        Screen.sleepTimeout = -1;
	}

	void addDelayLFail(){
		if (gameConfigs.mee)
		{
			gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
		}
	}

	/// <summary>
	/// After 5.5 seconds this slides the buttons to fixed viewport targets and reveals the score
	/// and time labels.
	/// </summary>
	IEnumerator Anim()
	{
		yield return new WaitForSeconds(5.5f);
		iTween.MoveTo(more.gameObject, iTween.Hash("y", 0.15f ,"easeType", iTween.EaseType.easeOutSine ));
		iTween.MoveTo(nextlevel.gameObject, iTween.Hash("y", 0.15f ,"easeType", iTween.EaseType.easeOutSine ));
		iTween.MoveTo(retry.gameObject, iTween.Hash("y", 0.15f ,"easeType", iTween.EaseType.easeOutSine ));
		iTween.MoveTo(achvmnt.gameObject, iTween.Hash("x", 0.06f ,"easeType", iTween.EaseType.easeOutSine ));
		iTween.MoveTo(leaderboard.gameObject, iTween.Hash("x",0.12f ,"easeType", iTween.EaseType.easeOutSine ));
		iTween.MoveTo(home.gameObject, iTween.Hash("y",0.65f ,"easeType", iTween.EaseType.easeOutSine ));
		iTween.MoveTo(time.gameObject, iTween.Hash("y",0.335f ,"easeType", iTween.EaseType.easeOutSine ));
		iTween.MoveTo(money.gameObject, iTween.Hash("y",0.335f ,"easeType", iTween.EaseType.easeOutSine ));
		iTween.MoveTo(fb.gameObject, iTween.Hash("x",0.43f ,"easeType", iTween.EaseType.easeOutSine ));

		lscore.gameObject.active= true;
		ltime.gameObject.active= true;


	}


	void addDelayLCompl(){
		if (gameConfigs.mee)
		{
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
		}
	}
	
	void delaySubmitScore( ){
		// Invoked 0.5 s after LevelCompleted, this submits the running total score rather than the
		// per-race score shown in lscore.
		PlayGameServices.submitScore (GSConfig.LB_1, MotorControl.totalscore);  
	}

	void Rank1()
	{
	
		// Progress only moves forward: if no "currentLevel" is stored, mynewmeu.LevelNum serves as
		// the default. For example, with 3 stored and nextno 4, 4 is saved; with 5 stored, 5 is
		// kept. The in-memory LevelNum is still set to nextno just below.
		if(PlayerPrefs.GetInt("currentLevel",mynewmeu.LevelNum)<=nextno)
		{
			mynewmeu.LevelNum=nextno;
			PlayerPrefs.SetInt("currentLevel",  mynewmeu.LevelNum);
		}
		player.gameObject.SendMessage("YouWin");
		mynewmeu.levelstoopen=nextno;
		BikeSelection.levelselected=nextno;
		mynewmeu.LevelNum=nextno;
		lcompleted=true;
		LevelCompleted();
	

	
		
	}
	
	void Rank2()
	{
	
		if(PlayerPrefs.GetInt("currentLevel",mynewmeu.LevelNum)<=nextno)
		{
			mynewmeu.LevelNum=nextno;
			PlayerPrefs.SetInt("currentLevel",  mynewmeu.LevelNum);
		}
		player.gameObject.SendMessage("YouWin");
		mynewmeu.levelstoopen=nextno;
		BikeSelection.levelselected=nextno;
		mynewmeu.LevelNum=nextno;
		lcompleted=true;
		LevelCompleted();
		Second();
	

		
	}

	void Rank3()
	{
	
		if(PlayerPrefs.GetInt("currentLevel",mynewmeu.LevelNum)<=nextno)
		{
			mynewmeu.LevelNum=nextno;
			PlayerPrefs.SetInt("currentLevel",  mynewmeu.LevelNum);
		}
		player.gameObject.SendMessage("YouWin");
		mynewmeu.levelstoopen=nextno;
		BikeSelection.levelselected=nextno;
		mynewmeu.LevelNum=nextno;
		lcompleted=true;
		LevelCompleted();
		Third();

		
	}

	/// <summary>
	/// Collects the completion textures by name and caches them in fields that Update later
	/// hit-tests, then schedules the score submission and starts the animated reveal.
	/// </summary>
	void LevelCompleted()
	{
		speed.guiTexture.enabled= false;
		Achievements= GUIUtils.FindAndFit ("Achievements");
		Bg= GameObject.Find("Bg").guiTexture;
		// Stretches the background over the whole screen around a centre anchor. With a 1280x720
		// screen the inset is (-640, -360, 1280, 720); the integer division truncates odd sizes.
		Bg.pixelInset = new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
		Bg.transform.position = new Vector3(0.5f, 0.5f, Bg.transform.position.z);
		Buttonbar = GUIUtils.FindAndFit ("Buttonbar");
		Fb = GUIUtils.FindAndFit ("Fb");
		
		Leaderboard = GUIUtils.FindAndFit ("Leaderboard");
		Levelstatus = GUIUtils.FindAndFit ("Levelstatus");
		Logo= GUIUtils.FindAndFit ("Logo");
		Moregames = GUIUtils.FindAndFit ("Moregames");
		Next = GUIUtils.FindAndFit ("Next");
		Replay = GUIUtils.FindAndFit ("Replay");
		Screenpage = GUIUtils.FindAndFit ("Screenpage");
		Star = GUIUtils.FindAndFit ("Star");
		Timebar = GUIUtils.FindAndFit ("Timebar");

		this.Invoke( "delaySubmitScore",0.5f);
		GSConfig.checkAchievments( );
		StartCoroutine("Levelcompleteup");

	}

	void First()
	{

	}

	void Second()
	{


	}

	void Third()
	{

	}

	/// <summary>
	/// Failed-screen counterpart of LevelCompleted. It caches the textures that the lfailed branch
	/// of Update tests, but submits no score and checks no achievements.
	/// </summary>
	void LevelFailed()
	{
		speed.guiTexture.enabled= false;
		failedbg= GameObject.Find("failedbg").guiTexture;
		failedbg.pixelInset = new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
		failedbg.transform.position = new Vector3(0.5f, 0.5f, failedbg.transform.position.z);
		ftimebar= GUIUtils.FindAndFit ("ftimebar");
		flogo= GUIUtils.FindAndFit ("flogo");
		fbuttonbar= GUIUtils.FindAndFit ("fbuttonbar");
		fmoregames= GUIUtils.FindAndFit ("fmoregames");
		fscreenpage= GUIUtils.FindAndFit ("fscreenpage");
		fretry= GUIUtils.FindAndFit ("fretry");
		fstar= GUIUtils.FindAndFit ("fstar");

		StartCoroutine("LevelFailedup");


	}

	void Rank4()
	{
				player.gameObject.SendMessage("YouLose");

		lfailed=true;
		LevelFailed();
		// The star texture is swapped only after LevelFailed has assigned fstar; called in the
		// other order, fstar would still be unassigned on a first failure.
		fstar.guiTexture.texture= four;
	}
	
	void Rank5()
	{

		player.gameObject.SendMessage("YouLose");
		lfailed=true;
		LevelFailed();
		fstar.guiTexture.texture= five;
	}


	void Update()
	{
		// The button checks are separate ifs, not else-ifs, so a tap inside overlapping rectangles
		// runs every matching action in the same frame.
		if(Input.GetMouseButtonDown(0) && lcompleted)
		{
			if(Replay.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel(Application.loadedLevel);
				
			}
			if(Screenpage.GetScreenRect().Contains(Input.mousePosition))
			{
				mynewmeu.numbers=4;
				Application.LoadLevel("new menu");

			}

			if(Achievements.GetScreenRect().Contains(Input.mousePosition))
			{
				print ("Achievement");
				// The first tap while signed out only starts sign-in; a second tap is needed to
				// open the list.
				if(!PlayGameServices.isSignedIn()){
					PlayGameServices.authenticate();
				}else{
					PlayGameServices.showAchievements ();
				}
			}
			
			if(Leaderboard.GetScreenRect().Contains(Input.mousePosition))
			{
				print ("leader board");
				if(!PlayGameServices.isSignedIn()){
					PlayGameServices.authenticate();
				}else{
					PlayGameServices.showLeaderboard(GSConfig.LB_1);
				}

			}
			if(Next.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel("garage 3");
			}
			
			if(Fb.GetScreenRect().Contains(Input.mousePosition))
			{
				print ("facebook");
                GameConfigs2015.shareNew("Play latest bike racing game", "Race your bike");
			}
			if(Moregames.GetScreenRect().Contains(Input.mousePosition))
			{
				gameConfigs.moreGames();
			}
			
		}
		
		if(Input.GetMouseButtonDown(0) && lfailed)
		{
			if(fretry.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			
			if(fscreenpage.GetScreenRect().Contains(Input.mousePosition))
			{
				mynewmeu.numbers=4;
				Application.LoadLevel("new menu");
				
			}

			if(fmoregames.GetScreenRect().Contains(Input.mousePosition))
			{
				gameConfigs.moreGames();
			}
		}
	}

	IEnumerator FindPlayer()
	{
		yield return new WaitForSeconds(3f);
		player= GameObject.FindWithTag("Player");

	}

	/// <summary>
	/// The three-second wait lets the race end before the race manager and the player's MotorGUI
	/// are switched off and the panel appears.
	/// </summary>
	IEnumerator Levelcompleteup()
	{

		yield return new WaitForSeconds(3f);
		racemanager.gameObject.SetActive(false);
		player.GetComponent<MotorGUI>().enabled= false;
		lscore.gameObject.active= true;
		ltime.gameObject.active= true;
		

		lscore.guiText.text = MotorControl.score.ToString();
		// Font size scales with screen width and is truncated, so a 1280-pixel-wide screen gives
		// 25.
		lscore.guiText.fontSize =(int) (Screen.width * 0.02f);
		ltime.guiText.text = RaceUIMobileSample.time;
		ltime.guiText.fontSize =(int) (Screen.width * 0.02f);





		iTween.FadeTo(Bg.gameObject, iTween.Hash("alpha", 1, "time", 0.35, "delay", 0.35, "easeType", "easeOutExpo"));



		lscore.gameObject.transform.position = new Vector3(0.2f, 0.41f, 4f);
		ltime.gameObject.transform.position = new Vector3(0.72f, 0.41f, 4f);


		// Staggered delays of 0.2 to 0.8 s make the buttons slide in one after another instead of
		// together.
		iTween.MoveTo(Achievements.gameObject, iTween.Hash("y", 0.01, "time", 0.5, "delay", 0.2, "easeType", "easeOutExpo"));
		iTween.MoveTo(Leaderboard.gameObject, iTween.Hash("y", 0.01, "time", 0.5, "delay", 0.3, "easeType", "easeOutExpo"));

		iTween.MoveTo(Screenpage.gameObject, iTween.Hash("y", 0.015, "time", 0.5, "delay", 0.4, "easeType", "easeOutExpo"));
		iTween.MoveTo(Moregames.gameObject, iTween.Hash("y", 0.015, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));

		iTween.FadeTo(Buttonbar.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		iTween.MoveTo(Fb.gameObject, iTween.Hash("y", 0.65, "time", 0.5, "delay", 0.6, "easeType", "easeOutExpo"));


		iTween.MoveTo(Levelstatus.gameObject, iTween.Hash("y", 0.13, "time", 0.5, "delay", 0.7, "easeType", "easeOutExpo"));
	
		iTween.FadeTo(Logo.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		iTween.FadeTo(Star.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));

		iTween.ScaleTo(Logo.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.5, "easeType", "easeInElastic"));
		iTween.ScaleTo(Star.gameObject, iTween.Hash("x", 0.01, "y", 0.01,  "delay", 0.5, "easeType", "easeInElastic"));



		iTween.MoveTo(Next.gameObject, iTween.Hash("y", 0.15, "time", 0.5, "delay", 0.7, "easeType", "easeOutExpo"));
		iTween.MoveTo(Replay.gameObject, iTween.Hash("y", 0.15, "time", 0.5, "delay", 0.8, "easeType", "easeOutExpo"));

		iTween.FadeTo(Timebar.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		// GUITextures are layered by z, so moving the bar to -9 puts it behind elements with a
		// larger z.
		Timebar.transform.position = new Vector3(Timebar.transform.position.x, Timebar.transform.position.y, -9f);
		iTween.FadeTo(Logo.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		iTween.FadeTo(Star.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));

		// Runs the completion page actions one second after the animations start, which is four
		// seconds after LevelCompleted.
		this.Invoke( "addDelayLCompl", 1f);
		
		
		
	}
	
	IEnumerator LevelFailedup()
	{
		
		yield return new WaitForSeconds(3f);
		racemanager.gameObject.SetActive(false);
		player.GetComponent<MotorGUI>().enabled= false;
		fscore.gameObject.active = true;
		ftime.gameObject.active = true;
		
		
		// A failed race always shows a score of 0, while the time still comes from the race UI.
		fscore.guiText.text = "0";
		fscore.guiText.fontSize =(int) (Screen.width * 0.02f);
		ftime.guiText.text = RaceUIMobileSample.time;
		ftime.guiText.fontSize =(int) (Screen.width * 0.02f);



		
		
		iTween.FadeTo(failedbg.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		
		
		
		fscore.gameObject.transform.position = new Vector3(0.21f, 0.3f, 4f);
		ftime.gameObject.transform.position = new Vector3(0.73f, 0.3f, 4f);
		
		
		
		iTween.FadeTo(ftimebar.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		iTween.FadeTo(fstar.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		iTween.ScaleTo(fstar.gameObject, iTween.Hash("x", 0, "y", 0,  "delay", 0.5, "easeType", "easeInElastic"));
		
		iTween.FadeTo(flogo.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		iTween.ScaleTo(flogo.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5,"delay", 0.5, "easeType", "easeInElastic"));
		
		iTween.FadeTo(flogo.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		
 		iTween.FadeTo(fbuttonbar.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		
		iTween.MoveTo(fscreenpage.gameObject, iTween.Hash("y", 0.02, "time", 0.5, "delay", 0.4, "easeType", "easeOutExpo"));
		iTween.MoveTo(fmoregames.gameObject, iTween.Hash("y", 0.02, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		
		iTween.FadeTo(fretry.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
		ftimebar.transform.position = new Vector3(ftimebar.transform.position.x, ftimebar.transform.position.y, -9f);
		fbuttonbar.transform.position = new Vector3(fbuttonbar.transform.position.x, fbuttonbar.transform.position.y, -9f);

		// Runs the level-fail page actions one second after the animations begin.
		this.Invoke( "addDelayLFail", 1f);


		
		
		
	}
}
