/*
 * Shows a startup screen that, after one frame plus two seconds, reveals the start tips and loads
 * the next scene asynchronously on the first click or tap not over UI.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

namespace TeldaVel.DrawingAndColoring.Logic
{
	[DisallowMultipleComponent]
	public class Logo : MonoBehaviour {

		float m_time = 0f;
		public string nextSceneName;
		public float sleepTime = 5f;
		/// <summary>
		/// Cleared on the first accepted click, so later clicks never start a second load.
		/// </summary>
		private bool m_isTouch;
		private bool m_isAlive;

		public GameObject StartTips;

		// Use this for initialization
		void Start () {
			SDK_Manager.instance.ConfuseCode ();
			StartTips.SetActive (false);
			m_time = 0f;
			m_isTouch = true;
			m_isAlive = false;
			StartCoroutine(Ready());
		}

		/// <summary>
		/// 为了系统UI层游戏物体的初始化调用（系统级初始化，延后此模块的物体初始化）
		/// </summary>
		/// <returns></returns>
		IEnumerator Ready()
		{
			yield return new WaitForEndOfFrame ();
			yield return new WaitForSeconds (2f);
			m_isAlive = true;
			StartTips.SetActive (true);
		}
		
		// Update is called once per frame
		void Update () {

			if (!m_isAlive)
				return;
			
			if (Input.GetMouseButtonDown(0))
			{
				var eventSystem = UnityEngine.EventSystems.EventSystem.current;

				// Is over any UI element?
				if (eventSystem != null)
				{
					// Clicks on UI elements do not advance the scene.
					if (eventSystem.IsPointerOverGameObject()) return;
				}

				if (m_isTouch)
				{
					m_isTouch = false;
					LoadScene ();
				}
			}
		}

		void LoadScene()
		{
			// With no name nothing loads, and later clicks stay ignored because the touch flag is
			// already cleared.
			if (string.IsNullOrEmpty (nextSceneName))
				return;

			SceneManager.LoadSceneAsync (nextSceneName);
		}
	}
}
