using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace TeldaVel.DrawingAndColoring.Logic
{
    /// <summary>
    /// Manager for the event of escape key 
    /// Leave the current scene or the application
    /// </summary>
    [DisallowMultipleComponent]
    public class EscapeEvent : MonoBehaviour
    {
        /// <summary>
        /// If you want to load a scene
        /// you have to define the scene name to load
        /// </summary>
        public string sceneName;

        /// <summary>
        /// if you want to leave the application. this will happen
        /// </summary>
        public bool leaveTheApplication;

        /// <summary>
        /// Listen for escape key to leave the application
        /// or go to the defined scene
        /// </summary>
        private void Update()
        {
            // GetKeyDown fires once per press, so holding the key does not repeat the action.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OnEscapeClick();
            }
        }

        /// <summary>
        /// On click event for closing the app or moving between the scenes
        /// </summary>
        public void OnEscapeClick()
        {
            if (leaveTheApplication == true)
            {
                // SDK_Manager.instance must be set before escape is pressed, or this throws.
                SDK_Manager.instance.ConfuseCode();
                SDK_Manager.instance.OnPressBack();
            }
            else
            {
                // The coroutine is started by its name as a string, so renaming LoadSceneAsync
                // breaks this only at runtime.
                StartCoroutine("LoadSceneAsync");
            }
        }


        /// <summary>
        /// Load the scene if it has a defined name
        /// </summary>
        private IEnumerator LoadSceneAsync()
        {
            // A null or empty sceneName makes escape do nothing here.
            if (string.IsNullOrEmpty(sceneName) == false)
            {
                // The load is not awaited; the coroutine just yields one frame and ends.
                SceneManager.LoadSceneAsync(sceneName);
                yield return 0;
            }
        }
    }
}
