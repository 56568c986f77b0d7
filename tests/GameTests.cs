/*
 * Each test loads a level and plays it as text commands, each handed to Program.Run, then checks
 * the scene, the player, Application.loadedLevel or Engine.quit. Play registers the levels, loads
 * one by index and runs the first commands; Run continues from whatever state the previous
 * commands left. The Player, HeadText and TitleColor helpers look objects up again on every use,
 * so they still work after a level load. Some tests call Play twice, and the second call goes
 * through Engine.Load again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its level with the start's own builders and plays it with the start's commands.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Holds seven press Interact commands. The intro test plays the first two itself before
	/// checking the pills text, then runs the rest with Skip(2).
	/// </summary>
	private static readonly string[] intro =
	{
		"axis Mouse X 9", "press Interact", "axis Mouse X 9", "press Interact", "axis Mouse X 9", "press Interact", "axis Mouse X 9", "press Interact",
		"axis Mouse X 9", "press Interact", "axis Mouse X 9", "press Interact", "axis Mouse X 9", "press Interact", "wait 6", "axis Mouse X 9"
	};

	/// <summary>
	/// The Mouse X amounts add up to 9, -9, 18, -18, 27, -27 and finally 0. Two tests play this
	/// sequence and expect the computer to be ready after it.
	/// </summary>
	private static readonly string[] books =
	{
		"axis Mouse X 9", "press Interact", "axis Mouse X -18", "press Interact", "axis Mouse X 27", "press Interact", "axis Mouse X -36", "press Interact",
		"axis Mouse X 45", "press Interact", "axis Mouse X -54", "press Interact", "axis Mouse X 27", "wait 5"
	};

	/// <summary>
	/// The same commands end with loadedLevel 2 when played from level 1, and with loadedLevel 3
	/// when played from level 3.
	/// </summary>
	private static readonly string[] reply = { "axis Mouse X 1 0.15", "axis Mouse Y -1 0.15", "press Interact", "wait 3.1" };

	private static void Play(int level, params string[] commands)
	{
		// Registration comes before Engine.Load, which loads by index.
		Levels.Register();
		Engine.Load(level);
		// No input is cleared between Play and Run, so these commands and any later Run calls form
		// one continuous session.
		Run(commands);
	}

	private static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Run(command);
		}
	}

	private static Player Player
	{
		// FindWithTag is called on every read, so a reload in the middle of a test returns the new
		// player instead of a stale one.
		get { return GameObject.FindWithTag("Player").GetComponent<Player>(); }
	}

	private static string HeadText
	{
		get { return GameObject.FindWithTag("Head").transform.FindChild("Text").GetComponent<TextMesh>().text; }
	}

	private static Color TitleColor(string title)
	{
		// Single throws if no Title, or more than one, contains the given text, so each fragment
		// passed in must match exactly one email title.
		return Engine.scene.Single(g => g.name == "Title" && g.GetComponent<TextMesh>().text.Contains(title)).GetComponent<Renderer>().material.color;
	}

	[Fact]
	public void TurnsTiltsClampedAndWalks()
	{
		Play(2, "axis Mouse X 18", "axis Mouse Y 30", "axis Vertical 1 1");

		Assert.Equal(Mathf.Cos(5 * Mathf.Deg2Rad), Camera.main.transform.forward.y, 3);
		Assert.Equal(3, Player.transform.position.x, 2);
	}

	[Fact]
	public void InteractUsesWhatTheViewPointsAt()
	{
		Play(6, "axis Mouse X -18", "press Interact");

		Assert.Null(GameObject.Find("Stalker"));
	}

	[Fact]
	public void PicksUpCarriesAndDrops()
	{
		Play(2, "axis Mouse X 9", "press Interact", "axis Mouse X -9");
		// The book is taken from the Hand before it is dropped, so that after the drop its parent
		// can still be checked through this reference.
		Transform book = GameObject.FindWithTag("Head").transform.FindChild("Hand").GetChild(0);
		Assert.True(Player.IsHoldingSomething);

		Run("press Interact");

		Assert.False(Player.IsHoldingSomething);
		Assert.Null(book.parent);
		Assert.Equal(1, book.position.z, 2);
	}

	[Fact]
	public void IntroTurnsTheComputerOnAfterSevenObjects()
	{
		Play(0, "axis Mouse X 9", "press Interact");
		GameObject text = GameObject.Find("Pills").transform.GetChild(0).gameObject;
		Assert.Equal("One every morning.\nOr was it every evening?", text.GetComponent<TextMesh>().text);
		Run("wait 3.1");
		Assert.False(text.activeSelf);

		// Skip(2) leaves out the two commands already played by Play above.
		Run(intro.Skip(2).ToArray());
		Assert.Equal("ComputerOn", GameObject.Find("Laptop").GetComponent<Renderer>().material.name);
		Run("press Interact", "wait 1.2");

		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MailReadsBackAndReplies()
	{
		// A short wait runs at least one frame before the title colours are read.
		Play(1, "wait 0.1");
		Assert.Equal(Color.red, TitleColor("Drinks"));

		Run("press Interact");
		Assert.Contains("Jake", GameObject.Find("3DText_EmailContent").GetComponent<TextMesh>().text);
		Run("axis Mouse Y -1 0.15", "press Interact");
		Assert.Equal(Color.white, TitleColor("Drinks"));
		Assert.Equal(Color.red, TitleColor("Appointment"));

		Run("axis Mouse Y 1 0.15", "press Interact");
		Run(reply);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void BooksOnTheirShelvesReadyTheComputer()
	{
		Play(2, books);
		Run("press Interact", "wait 1.2");

		Assert.Equal(3, Application.loadedLevel);

		// Book 2 on shelf 2, book 1 dropped loose at the edge of that shelf, book 2 taken off again:
		// Interact drops book 2 and leaves book 1 loose.
		Play(2, "axis Mouse X 18", "press Interact", "axis Mouse X -36", "press Interact", "axis Mouse X 27", "press Interact", "axis Mouse X -27",
			"axis Vertical -1 0.15", "press Interact", "axis Vertical 1 0.3333", "press Interact");
		// The held object is captured before the last Interact, since after the drop it is no
		// longer under the Hand.
		Transform held = GameObject.FindWithTag("Head").transform.FindChild("Hand").GetChild(0);
		Run("press Interact");

		Assert.Null(held.parent);
		// Book 1, left loose, must still be in the scene.
		Assert.NotNull(GameObject.Find("2"));
	}

	[Fact]
	public void ClosingEveryShutterReadiesTheComputer()
	{
		Play(4, "axis Mouse X -18", "press Interact", "axis Mouse X 36", "press Interact", "axis Mouse X -18", "wait 8", "press Interact", "wait 1.2");

		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void LightInViewShakesBlursAndBlocksWalking()
	{
		Play(4, "axis Mouse X -18", "wait 1", "axis Vertical 1 0.5");
		// Blur and blocked walking are both checked after the view has been turned and held for a
		// second.
		Assert.True(Camera.main.GetComponent<MotionBlur>().blurAmount > 0);
		Assert.False(Player.IsMovingAvailable);
		// The 0.5 of forward input before this point must not have moved the player.
		Assert.Equal(Vector3.zero, Player.transform.position);

		Run("press Interact");

		Assert.True(Player.IsMovingAvailable);
	}

	[Fact]
	public void SleepTerrorsLetThePlayerRest()
	{
		Play(6, "axis Mouse X -18", "press Interact", "axis Mouse X 27", "press Interact", "axis Mouse X 18", "press Interact", "axis Mouse X -27", "wait 1");
		Assert.Equal("Ahh... Finally I can rest.", HeadText);

		Run("press Interact", "wait 3.1");

		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void QualityChangeIsNoticedForThreeSeconds()
	{
		Play(2, "press GraphicsMinus", "press GraphicsPlus");
		// The level is read back instead of being fixed, because QualitySettings keeps its level
		// in a static field that earlier tests may have changed.
		int level = QualitySettings.GetQualityLevel();
		Assert.Equal("Quality level: " + level + "/5", HeadText);

		Run("wait 3.1");

		// After 3.1 seconds the message is cleared to an empty string.
		Assert.Equal("", HeadText);
	}

	[Fact]
	public void ZoomsWhileHeld()
	{
		Play(2, "hold Zoom 0.5");
		Assert.Equal(35, Camera.main.fieldOfView);

		Run("wait 1");

		Assert.Equal(60, Camera.main.fieldOfView);
	}

	[Fact]
	public void TogglesTheCrosshair()
	{
		Play(2, "press ToggleCrosshair");

		Assert.False(GameObject.Find("Crosshair").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void ResetReloadsAndQuitQuits()
	{
		Play(2, "axis Vertical 1 1", "press Reset");
		Assert.Equal(Vector3.zero, Player.transform.position);

		Run("hold Quit 1");

		Assert.True(Engine.quit);
	}

	[Fact]
	public void CreditsFadeInScrollAndQuit()
	{
		Play(8, "wait 5");
		// With precision 1 the alpha is compared after rounding to one decimal place, so anything
		// from 0.45 to just under 0.55 passes.
		Assert.Equal(0.5f, GameObject.Find("Credits").GetComponent<CameraFade>().color.a, 1);

		Run("wait 17");

		Assert.True(Engine.quit);
	}

	[Fact]
	public void WrongShelfKeepsTheComputerLockedAndTakingABookOffLocksItAgain()
	{
		Play(2, "axis Mouse X 9", "press Interact", "axis Mouse X -27", "press Interact", "wait 5");
		Computer computer = GameObject.FindWithTag("Computer").GetComponent<Computer>();
		Assert.False(computer.IsReady);

		Play(2, books);
		computer = GameObject.FindWithTag("Computer").GetComponent<Computer>();
		Assert.True(computer.IsReady);
		Run("axis Mouse X -27", "press Interact", "wait 5");

		Assert.False(computer.IsReady);
	}

	[Fact]
	public void DropIsRefusedWhileTheHeldObjectOverlapsSomething()
	{
		Play(2, "axis Mouse X 9", "press Interact", "axis Mouse X 9", "axis Vertical 1 0.25", "press Interact");
		Assert.True(Player.IsHoldingSomething);

		Run("axis Vertical -1 0.25", "press Interact");

		Assert.False(Player.IsHoldingSomething);
	}

	[Fact]
	public void ReplyOnlyOnTheNewestAndReadTurnsWhiteOnlyBackInTheList()
	{
		Play(3, "axis Mouse Y -0.32 0.05", "press Interact");
		Assert.Null(GameObject.Find("Model_ReplyButton"));
		Assert.Equal(Color.red, TitleColor("Where are you???"));

		Run("axis Mouse Y -1 0.15", "press Interact");
		Assert.Equal(Color.white, TitleColor("Where are you???"));

		Run(reply);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void QualityStaysWithinZeroAndFiveAndSsaoIsOnAboveTwo()
	{
		// Six presses reach 5 from any start between 0 and 5, which tests the upper clamp whatever
		// level was left by earlier tests.
		Play(2, "press GraphicsPlus", "press GraphicsPlus", "press GraphicsPlus", "press GraphicsPlus", "press GraphicsPlus", "press GraphicsPlus");
		SSAOEffect ssao = Camera.main.GetComponent<SSAOEffect>();
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Assert.True(ssao.enabled);

		// From 5, three presses give 2, which is not above two, so SSAO must be off.
		Run("press GraphicsMinus", "press GraphicsMinus", "press GraphicsMinus");
		Assert.False(ssao.enabled);
		// Three more presses would give -1, so the level must stop at 0.
		Run("press GraphicsMinus", "press GraphicsMinus", "press GraphicsMinus");

		Assert.Equal(0, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void ShakeAboveTwoTenthsKeepsWalkingBlockedAfterTheLightLeavesTheView()
	{
		// After three seconds with the light in view, turning back by 18 takes it out of view, but
		// walking stays blocked at first.
		Play(4, "axis Mouse X -18", "wait 3", "axis Mouse X 18", "axis Vertical 1 0.5");
		Assert.Equal(Vector3.zero, Player.transform.position);

		Run("wait 1.5", "axis Vertical 1 0.5");

		// Once the extra 1.5 seconds have passed, 0.5 of forward input moves the player 1.5 along
		// z.
		Assert.Equal(1.5f, Player.transform.position.z, 2);
	}

	[Fact]
	public void InteractWithNothingInReachChangesNothing()
	{
		// Backing away first leaves the Stalker out of Interact's reach, so the same turn and
		// press as in InteractUsesWhatTheViewPointsAt changes nothing.
		Play(6, "axis Mouse X -18", "axis Vertical -1 0.8", "press Interact");

		Assert.NotNull(GameObject.Find("Stalker"));
		Assert.False(Player.IsHoldingSomething);
	}
}
