/*
 * Drives the level-select screen. Start enables input and looks up ten level buttons and a
 * more-games button by name. In Update a tap inside a level button stores that button's number in
 * BikeSelection.levelselected and loads the garage scene. Taps are ignored while the more-games
 * view is open or after LFalse has cleared the flag. Every frame Update also scrolls the
 * swipecontrol object sideways from touch drags and the Vertical axis, keeping its x between
 * -1.265463 and 0.
 */
using UnityEngine;
using System.Collections;

public class LevelSelect : MonoBehaviour {
	public static  int levelno=1;

	public GameObject settingsholder;
	/// <summary>
	/// Gate for level taps: set by Levelsel in Start and cleared by LFalse.
	/// </summary>
	private bool levels;

	public bool  moving ;
	public GUITexture[] L;

	private GUITexture box;
	public GUITexture back;

	public GUITexture moregames;

	public GameObject swipecontrol;

	public float speed;

	public GUITexture L1;

	public GUITexture L2;

	public GUITexture L3;

	public GUITexture L4;

	public GUITexture L5;

	public GUITexture L6;

	public GUITexture L7;

	public GUITexture L8;

	public GUITexture L9;

	public GUITexture L10;

	/// <summary>
	/// Every level button loads this same scene; the chosen level travels only through the static
	/// BikeSelection.levelselected.
	/// </summary>
	string level= "garage 3";

	// Use this for initialization
	void Start () {
		Levelsel();
		
		 box= GUIUtils.FindAndFit("lbox");
		
		
		
		L1= GUIUtils.FindAndFit("L1");
		L2= GUIUtils.FindAndFit("L2");
		L3= GUIUtils.FindAndFit("L3");
		L4= GUIUtils.FindAndFit("L4");
		L5= GUIUtils.FindAndFit("L5");
		L6= GUIUtils.FindAndFit("L6");
		L7= GUIUtils.FindAndFit("L7");
		L8= GUIUtils.FindAndFit("L8");
		L9= GUIUtils.FindAndFit("L9");
		L10= GUIUtils.FindAndFit("L10");
		moregames= GUIUtils.FindAndFit("lMOREGAMES");
		
	}

	IEnumerator Icheck()
	{
		yield return new WaitForSeconds(1f);
	}

	void Levelsel()
	{
		levels=true;
     

	}
	IEnumerator Rembuttons()
	{
		moregames.transform.position= new Vector3(moregames.transform.position.x, 1, 1);

		yield return new WaitForSeconds(1f);
		iTween.MoveTo(moregames.gameObject,iTween.Hash("y",0.08f,"delay",0.2f,"easeType", iTween.EaseType.easeInOutSine));

	}
	
	void Update () {

		if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
		{
			
			
			if(levels)
			{
				if(L1.GetScreenRect().Contains(Input.mousePosition))
				{
					BikeSelection.levelselected=1;
					Application.LoadLevel(level);
					
				}
				if(L2.GetScreenRect().Contains(Input.mousePosition))
				{
					BikeSelection.levelselected=2;
					Application.LoadLevel(level);
				}
				if(L3.GetScreenRect().Contains(Input.mousePosition))
				{
					BikeSelection.levelselected=3;
					Application.LoadLevel(level);
					
				}
				
				if(L4.GetScreenRect().Contains(Input.mousePosition))
				{
					BikeSelection.levelselected=4;
					Application.LoadLevel(level);
				}
				if(L5.GetScreenRect().Contains(Input.mousePosition))
				{
					BikeSelection.levelselected=5;
					Application.LoadLevel(level);
				}
				if(L6.GetScreenRect().Contains(Input.mousePosition))
				{
					BikeSelection.levelselected=6;
					Application.LoadLevel(level);
				}
				if(L7.GetScreenRect().Contains(Input.mousePosition))
				{
					BikeSelection.levelselected=7;
					Application.LoadLevel(level);
				}
				if(L8.GetScreenRect().Contains(Input.mousePosition))
				{
					BikeSelection.levelselected=8;
					Application.LoadLevel(level);
				}
				if(L9.GetScreenRect().Contains(Input.mousePosition))
				{
					BikeSelection.levelselected=9;
					Application.LoadLevel(level);
				}
				if(L10.GetScreenRect().Contains(Input.mousePosition))
				{
					BikeSelection.levelselected=10;
					Application.LoadLevel(level);
				}
				if(moregames.GetScreenRect().Contains(Input.mousePosition))
				{
					print ("moregames");
				}
				
			}
			
			
			
		
			
			
			
		}




		// The clamping runs before this frame's movement, so x can leave the range for one frame
		// and is pulled back on the next.
		if(swipecontrol.gameObject.transform.position.x <= -1.265463f)
		{
			swipecontrol.gameObject.transform.position = new Vector3(-1.265463f, swipecontrol.transform.position.y, 0);
		}
		
		
		
		if(swipecontrol.transform.position.x >= 0)
		{
			swipecontrol.transform.position = new Vector3(0f, swipecontrol.transform.position.y, 0);
		}
		
		
		if (  Input.touchCount > 0)
			
		{
			
			if ( Input.GetTouch(0).phase == TouchPhase.Moved)
				
			{
				Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
				
				// Moves opposite to the finger's horizontal delta, scaled by speed and frame time.
				// With a delta of 10, speed 0.01 and a frame of 0.02 s, x shifts by -0.002.
				swipecontrol.gameObject.transform.Translate(-touchDeltaPosition.x * speed * Time.deltaTime, 0, 0);
				
				
			}
			
		}
		
		// Keyboard or axis input scrolls at a fixed five units per second at full deflection,
		// independent of speed.
		swipecontrol.gameObject.transform.Translate(Input.GetAxis("Vertical") * Time.deltaTime*5, 0, 0);

	}

	void LFalse()
	{
		levels=false;
   
	}

}
