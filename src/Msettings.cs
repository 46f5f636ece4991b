/*
 * Shows a settings panel whose buttons are looked up by name, parked outside the screen and slid
 * into place one second later. Each left click is tested against every button's screen rectangle,
 * and all clicks are ignored while WebViewTest.ismoreGamesShowing is true. The sound button
 * toggles test, keeps mute.mute1 as its inverse and swaps the button texture. The back button
 * slides lsettings and mtitle away and sends MenuChecking to Menu, and two other buttons only log
 * a message.
 */
using System.Collections;
using UnityEngine;

public class Msettings : MonoBehaviour
{
	public GameObject Menu;
	public GameObject mholder;
	public GameObject lsettings;
	public GameObject mtitle;
	public bool test;
	public Texture on;
	public Texture off1;
	public GUITexture sett;
	public GUITexture content;
	public GUITexture off;
	public GUITexture moref;
	public GUITexture fb;
	public GUITexture back;

	private void Start()
	{
		back = GUIUtils.FindAndFit("back");
		sett = GUIUtils.FindAndFit("sett");
		content = GUIUtils.FindAndFit("content");
		off = GUIUtils.FindAndFit("off");
		moref = GUIUtils.FindAndFit("moref");
		fb = GUIUtils.FindAndFit("fb");
		StartCoroutine("Checking");
	}

    IEnumerator Checking()
    {
        // GUITexture positions are in viewport units where 0 to 1 spans the screen, so a y of 1.5
        // or -1.5 starts a button above or below the view until the tweens run.
        off.gameObject.transform.position = new Vector3(off.transform.position.x, 1.5f, off.transform.position.z);
        moref.gameObject.transform.position = new Vector3(moref.transform.position.x, -1.5f, moref.transform.position.z);
        fb.gameObject.transform.position = new Vector3(fb.transform.position.x, 1.5f, fb.transform.position.z);
        back.gameObject.transform.position = new Vector3(back.transform.position.x, -1.0f, back.transform.position.z);
        // WaitForSeconds counts scaled time, so this one-second delay holds only while
        // Time.timeScale is 1.
        yield return new WaitForSeconds(1);
        iTween.MoveTo(off.gameObject, iTween.Hash("y", 0.09f, "time", 0.5f, "easeType", iTween.EaseType.easeInBack));
        iTween.MoveTo(moref.gameObject, iTween.Hash("y", 0.09f, "time", 0.5f, "easeType", iTween.EaseType.easeInBack));
        iTween.MoveTo(fb.gameObject, iTween.Hash("y", 0.13f, "time", 0.5f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(back.gameObject, iTween.Hash("y", 0.53f, "time", 0.5f, "easeType", iTween.EaseType.easeOutBounce));
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (!WebViewTest.ismoreGamesShowing)
            {
                if (off.GetScreenRect().Contains(Input.mousePosition))
                {
                    // Starting from test false, a tap makes test true and mute.mute1 false and
                    // shows the on texture; a second tap reverses both.
                    test = !test;
                    mute.mute1 = !test;
                    if (test == true)
                    {
                        off.texture = on;
                        print("sound on");
                    }
                    if (test == false)
                    {
                        off.texture = off1;
                        print("sound off");
                    }
                }

                if (moref.GetScreenRect().Contains(Input.mousePosition))
                {
                    Debug.Log("more games");
                }
                if (fb.GetScreenRect().Contains(Input.mousePosition))
                {
                    Debug.Log("facebook");
                }

                if (back.GetScreenRect().Contains(Input.mousePosition))
                {
                    // SendMessage reports an error if no component on Menu has a MenuChecking
                    // method.
                    iTween.MoveTo(lsettings, iTween.Hash("x", -1.5f, "easeType", iTween.EaseType.easeOutSine));
                    iTween.MoveTo(mtitle, iTween.Hash("y", 0.54f, "easeType", iTween.EaseType.easeOutSine));
                    Menu.gameObject.SendMessage("MenuChecking");
                }
            }
        }
    }
}
