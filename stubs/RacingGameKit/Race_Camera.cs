// Stand-in for the Racing Game Kit's race camera: what it follows and the settings that the
// scripts change; it renders nothing.
using UnityEngine;

namespace RacingGameKit
{
	public class Race_Camera : MonoBehaviour
	{
		public Transform target;
		public CameraSettings GameCameraSettings = new CameraSettings();
		public FOVSettings DynamicFOVSettings = new FOVSettings();

		public class CameraSettings
		{
			public float RotationDamping = 2;
		}

		public class FOVSettings
		{
			public bool Enabled;
		}
	}
}
