using UnityEngine;

public class ScaleController : MonoBehaviour {

	public Transform target;
	// Use this for initialization
	void Start () {
		// X scale becomes twice the aspect ratio, so 1920x1080 gives 3.56. The y and z scales are
		// kept.
		target.localScale = new Vector3(((float)Screen.width/Screen.height)*2,target.localScale.y,target.localScale.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
