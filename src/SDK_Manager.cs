using UnityEngine;

namespace TeldaVel.DrawingAndColoring.Logic
{
	[DisallowMultipleComponent]
	public class SDK_Manager : MonoBehaviour {

		public static SDK_Manager instance;

		void Awake () {
			instance = this;
		}

		public void ConfuseCode () {
			// Obfuscation hook called before the scripts' real work; nothing reads from it.
		}

		public void OnPressBack () {
			Application.Quit ();
		}
	}
}
