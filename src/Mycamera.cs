/*
 * Handles the race pause menu and a temporary ragdoll camera. Start stores this instance in the
 * static mee, finds the buttons by name and silences the listener when mute.mute1 is set, and the
 * Player-tagged object is cached two seconds later. PauseGame and Returntogame form a pair.
 * Pausing hides the pause button, mutes audio, slides Pausemenu in and then sets Time.timeScale to
 * 0, which is what lets the home, retry and close buttons respond in Update. Check1 points
 * Race_Camera at a ragdoll root for about three seconds and then restores _CameraTarget.
 */
using System.Collections;
using RacingGameKit;
using UnityEngine;

[RequireComponent(typeof (Race_Camera)),AddComponentMenu("Racing Game Kit/UI/Race UI Mobile Sample")]
public class Mycamera : MonoBehaviour
{
	public static Mycamera mee;
	public static int soundoff = 0;
	private GameObject counting;
	public GameObject AirEffect;
	private bool time;
	public GUITexture pause;
	private GameObject ragdollRoot;
	private Race_Camera _Gamecamera;
	private GameObject player;
	private GameObject ragdoll;
	private GUITexture pause1;
	private GUITexture close;
	private GUITexture home;
	private GUITexture retry;
	private GUITexture more;
	private GameObject pauseholder;
private void Start()
	{
    mee = this;
	AirEffect.SetActive(false);
		pause = GUIUtils.FindAndFit ("pause");
		_Gamecamera = GetComponent<Race_Camera>();
		StartCoroutine("CheckPlayer");
		close = GUIUtils.FindAndFit("CLOSE");
		home = GUIUtils.FindAndFit("HOME");
		more = GUIUtils.FindAndFit("more gam");
		pause1 = GUIUtils.FindAndFit("PAUSE");
		retry = GUIUtils.FindAndFit("REPLAY");
		pauseholder = GameObject.Find("Pausemenu");
		if (mute.mute1 == true)
		{
			AudioListener.volume = 0;
		}
	}

	IEnumerator CheckPlayer()
    {
        yield return new WaitForSeconds(2);
        player = GameObject.FindWithTag("Player");
    }

    void Check1()
    {
        ragdollRoot = GameObject.Find("ragdoll(Clone)/Root");
        _Gamecamera.GameCameraSettings.RotationDamping = 0;
        StartCoroutine("FollowRagdoll");
    }

    IEnumerator FollowRagdoll()
    {
        yield return new WaitForSeconds(0.1f);

        _Gamecamera.target = ragdollRoot.transform;
        _Gamecamera.DynamicFOVSettings.Enabled = true;
        yield return new WaitForSeconds(3);
        // player stays null until CheckPlayer's two-second wait ends; here it is read 3.1 seconds
        // after Check1 starts.
        player.gameObject.SendMessage("PlayerPosition");
        _Gamecamera.target = GameObject.Find("_CameraTarget").transform;
        // Damping was zeroed in Check1 while the ragdoll was followed, and 2 restores it.
        _Gamecamera.GameCameraSettings.RotationDamping = 2;
    }

	private void Update ()
	{
		if (Input.GetKeyDown("escape") && Time.timeScale != 0) 
		{
		StartCoroutine("PauseGame");
		}
		if (Input.GetMouseButtonDown(0))
		{

			if (more.GetScreenRect().Contains(Input.mousePosition))
			{
				
				gameConfigs.moreGames();
			}

			if (pause.GetScreenRect().Contains(Input.mousePosition) && Time.timeScale != 0)
		    {
				StartCoroutine("PauseGame");
			}
			if (Time.timeScale == 0)
			{

			if (home.GetScreenRect().Contains(Input.mousePosition)) 
			{
			AudioListener.volume = 1f;
				Time.timeScale = 1f;
					// Time.timeScale and AudioListener.volume are global and persist across scene
					// loads, so both are reset before leaving a paused scene.
					mynewmeu.numbers = 1;
				Application.LoadLevel("new menu");
			}

			if (retry.GetScreenRect().Contains(Input.mousePosition))
			{
				AudioListener.volume = 1f;
				Time.timeScale = 1f;
				
				Application.LoadLevel(Application.loadedLevel);

			}
			
			if (close.GetScreenRect().Contains(Input.mousePosition))
			{
				StartCoroutine("Returntogame");
			}
			}
	}
}

	IEnumerator Returntogame ()
	{
		AudioListener.volume = 1f;
		GameObject.Find("FINISH").audio.enabled = true;
		GameObject.FindWithTag("Player").audio.enabled = true;
		// Time resumes before the wait because WaitForSeconds counts scaled time and would never
		// finish at a time scale of 0.
		Time.timeScale = 1f;
		iTween.MoveTo(pauseholder,iTween.Hash("x", 2, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine)); 
		yield return  new WaitForSeconds(0.2f);
		pause.enabled = true;
		
	}

	IEnumerator PauseGame ()
	{
		pause.enabled = false;
		AudioListener.volume = 0;
		GameObject.Find("FINISH").audio.enabled = false;
		GameObject.FindWithTag("Player").audio.enabled = false;
			iTween.MoveTo(pauseholder,iTween.Hash("x", 0, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine)); 
			// The same rule applies in reverse: the menu slides in during this 0.2 seconds, and
			// Time.timeScale drops to 0 only afterwards.
			yield return  new WaitForSeconds(0.2f);
		Time.timeScale = 0f;

	}
}
