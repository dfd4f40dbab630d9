/*
 * Runs Logo and EscapeEvent through the stub frame loop and checks tips visibility, loaded scenes
 * and the quit flag. xUnit creates a new instance for each test, so the constructor resets all
 * shared static state first. Each test creates its components before its first frame.
 */
using TeldaVel.DrawingAndColoring.Logic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests
{
	readonly GameObject tips = new();

	public SceneTests() { MonoBehaviour.Clear(); SceneManager.loaded.Clear(); Application.quit = false; EventSystem.current = new(); new SDK_Manager(); }

	/// <summary>
	/// Frame clears both flags at its end, so a press lasts one frame.
	/// </summary>
	static void Frame(float time, bool click = false, bool escape = false) { Input.leftClick = click; Input.escapePressed = escape; MonoBehaviour.Frame(time); }

	[Fact]
	public void LogoLoadsTheNextSceneOnce()
	{
		new Logo { nextSceneName = "Menu", StartTips = tips };
		Frame(0);
		Frame(1, click: true);
		Assert.False(tips.activeSelf);
		Frame(2);
		Assert.True(tips.activeSelf);
		EventSystem.current.pointerOverGameObject = true;
		// A click over a UI object must not load, and neither did the click at time 1.
		Frame(3, click: true);
		Assert.Empty(SceneManager.loaded);
		EventSystem.current.pointerOverGameObject = false;
		Frame(4, click: true);
		// The second click must not load the scene again.
		Frame(5, click: true);
		Assert.Equal(new[] { "Menu" }, SceneManager.loaded);
	}

	/// <summary>
	/// With an empty name, nothing loads even with an event system present. With no
	/// EventSystem.current, the click still loads.
	/// </summary>
	[Theory]
	[InlineData("", true, 0)]
	[InlineData("Menu", false, 1)]
	public void LogoClickBranches(string nextSceneName, bool hasEventSystem, int loads)
	{
		if (!hasEventSystem) EventSystem.current = null;
		new Logo { nextSceneName = nextSceneName, StartTips = tips };
		Frame(0);
		Frame(2);
		Frame(3, click: true);
		Assert.Equal(loads, SceneManager.loaded.Count);
	}

	[Fact]
	public void EscapeLoadsTheScene()
	{
		var escapeEvent = new EscapeEvent { sceneName = "Title" };
		Frame(0, escape: true);
		escapeEvent.sceneName = "";
		// The result must still be just Title. Neither this direct call with an empty name nor the
		// next frame adds a load or quits.
		escapeEvent.OnEscapeClick();
		Frame(1);
		Assert.Equal(new[] { "Title" }, SceneManager.loaded);
		Assert.False(Application.quit);
	}

	[Fact]
	public void EscapeLeavesTheApplication()
	{
		new EscapeEvent { sceneName = "Title", leaveTheApplication = true };
		Frame(0, escape: true);
		Assert.True(Application.quit);
		Assert.Empty(SceneManager.loaded);
	}
}
