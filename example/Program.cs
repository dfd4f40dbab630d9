// Plays the logo scene in the engine's place: one frame per line of standard input.
using System.Globalization;
using TeldaVel.DrawingAndColoring.Logic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

// Builds an SDK_Manager, a Logo with a tips object, and an EscapeEvent from the arguments. Each
// input line then sets the input flags from its words, runs one frame at the time given by the
// first word, and prints the tips state, the loaded scenes and the quit flag. The components must
// exist before the first frame, which gives them Awake and Start.
new SDK_Manager();
var tips = new GameObject();
new Logo { nextSceneName = args.ElementAtOrDefault(0), StartTips = tips };
// With fewer than two arguments, no escape scene is named and escape quits instead.
new EscapeEvent { sceneName = args.ElementAtOrDefault(1), leaveTheApplication = args.Length < 2 };
EventSystem.current = new EventSystem();
for (string line; (line = Console.ReadLine()) != null;)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	Input.leftClick = words.Contains("click") || words.Contains("ui");
	Input.escapePressed = words.Contains("escape");
	EventSystem.current.pointerOverGameObject = words.Contains("ui");
	// The first word must be a number; a blank line leaves no words and throws.
	MonoBehaviour.Frame(float.Parse(words[0], CultureInfo.InvariantCulture));
	Console.WriteLine($"{line} | tips {(tips.activeSelf ? "shown" : "hidden")} | loaded [{string.Join(", ", SceneManager.loaded)}] | quit {Application.quit}");
}
