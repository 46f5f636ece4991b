/*
 * Rotates its transform every frame at myRotationSpeed degrees per second in the negative
 * direction, around Z in mode 0 and around Y in mode 1 when its conditions hold; other modes do
 * nothing.
 */
using UnityEngine;

public class RotationController : MonoBehaviour {
	
	public float myRotationSpeed;
	public int myRotationObject;
	private int positiveORnegative = -1;
	
	void  Update (){
		switch (myRotationObject)
		{
		case 0:
			transform.Rotate(0,0,myRotationSpeed * Time.deltaTime *positiveORnegative);
			break;
		case 1:
			if (transform.parent.eulerAngles.y > 179)
			{
				if (transform.localRotation.y > 0)
				{
					transform.Rotate(0,myRotationSpeed*Time.deltaTime * positiveORnegative,0);
				}
			}
			break;
		case 2:
			break;
		}
		
	}
	}
