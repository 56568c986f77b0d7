// The levels in build order, each built in code from only the objects, names, tags, components and fields
// that its scripts look up; no scene files and no art. The player stands at the origin, head at (0, 0.7, 0),
// facing +z; each object stands at a multiple of 45 degrees around the head, within the player's reach.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Levels
{
	private static readonly string[][] things =
	{
		new[] { "Pills", "One every morning.", "Or was it every evening?" },
		new[] { "Photo", "Mike and me at the lake.", "That was a good summer." },
		new[] { "Plant", "It needs water.", "So do I, probably." },
		new[] { "Clock", "Ten past three.", "Awake again." },
		new[] { "Mug", "Cold coffee from yesterday.", "Or the day before." },
		new[] { "Letters", "Bills, all of them.", "I will open them later." },
		new[] { "Window", "It is raining outside.", "It is always raining." }
	};

	public static void Register()
	{
		Engine.levels = new List<Action> { Intro, () => Mail(2), Books, () => Mail(4), Lights, () => Mail(6), Sleep, () => Mail(8), End };
	}

	/// <summary>
	/// An object at the position in its parent's space, tagged unless the tag is null, with the components in order.
	/// </summary>
	private static GameObject Make(string name, Transform parent, Vector3 position, string tag, params Type[] components)
	{
		GameObject g = new GameObject(name);
		g.tag = tag ?? g.tag;
		g.transform.parent = parent;
		g.transform.localPosition = position;
		foreach (Type component in components)
		{
			g.AddComponent(component);
		}
		return g;
	}

	/// <summary>
	/// A point at head height, yaw degrees to the right of straight ahead and distance away.
	/// </summary>
	private static Vector3 Around(float yaw, float distance)
	{
		return Quaternion.AngleAxis(yaw, Vector3.up) * new Vector3(0, 0.7f, distance);
	}

	private static Collider Box(GameObject g, Vector3 size)
	{
		Collider box = g.GetComponent<Collider>();
		box.size = size;
		return box;
	}

	private static Material Paint(string name, Color color)
	{
		return new Material { name = name, color = color };
	}

	private static void Rig()
	{
		Transform player = Make("Player", null, Vector3.zero, "Player", typeof(Player), typeof(CameraFade), typeof(QuitGame)).transform;
		Transform head = Make("Head", player, new Vector3(0, 0.7f, 0), "Head", typeof(Head), typeof(HeadShake)).transform;
		Transform camera = Make("NormalCamera", head, Vector3.zero, "MainCamera", typeof(Camera), typeof(MotionBlur), typeof(SSAOEffect), typeof(ChangeGraphics), typeof(Zoom)).transform;
		Make("Crosshair", camera, new Vector3(0, 0, 0.5f), null, typeof(MeshRenderer), typeof(Crosshair)).GetComponent<Renderer>().material = Paint("Crosshair", Color.white);
		Make("Text", head, new Vector3(0, 0.3f, 1), null, typeof(TextMesh), typeof(ShowText));
		Make("Hand", head, new Vector3(0, 0, 1), null, typeof(AudioSource));
	}

	/// <summary>
	/// The player, the laptop straight ahead, and the game manager with the level's manager.
	/// </summary>
	private static GameObject Puzzle(params Type[] manager)
	{
		Rig();
		Transform desk = Make("Desk", null, Around(0, 2), null).transform;
		Make("Laptop", Make("LaptopAndMouse", desk, Vector3.zero, null).transform, new Vector3(0, 0, 0.3f), null, typeof(MeshRenderer));
		Computer computer = Make("Computer", desk, Vector3.zero, "Computer", typeof(Computer), typeof(AudioSource), typeof(Collider)).GetComponent<Computer>();
		computer.computerOff = Paint("ComputerOff", Color.black);
		computer.computerOn = Paint("ComputerOn", Color.white);
		return Make("GameManager", null, Vector3.zero, "GameManager", manager);
	}

	private static GameObject AddBook(string id, float yaw)
	{
		GameObject book = Make("Book", null, Around(yaw, 2), null, typeof(Collider), typeof(Rigidbody), typeof(AudioSource), typeof(PickUp), typeof(Book));
		Box(book, new Vector3(0.4f, 0.4f, 0.4f));
		book.GetComponent<Book>().id = id;
		return book;
	}

	/// <summary>
	/// A shelf stands where the hand is when the player faces it.
	/// </summary>
	private static void AddShelf(string id, float yaw)
	{
		GameObject shelf = Make(id, null, Around(yaw, 1), "Shelf", typeof(Collider));
		Box(shelf, new Vector3(0.6f, 0.6f, 0.6f)).isTrigger = true;
		Make("Pos", shelf.transform, Vector3.zero, null);
	}

	private static void Intro()
	{
		Puzzle(typeof(IntroManager), typeof(AudioSource));
		for (int i = 0; i < things.Length; i++)
		{
			Descriptor thing = Make(things[i][0], null, Around(45 * (i + 1), 2), null, typeof(Collider), typeof(Descriptor)).GetComponent<Descriptor>();
			thing.descriptionLine1 = things[i][1];
			thing.descriptionLine2 = things[i][2];
			Make("Text", thing.transform, Vector3.zero, null, typeof(TextMesh), typeof(FloatMe));
		}
	}

	/// <summary>
	/// The inbox: the pointer starts on the newest mail; Back lies 3 units below it, Reply 3 further right.
	/// </summary>
	private static void Mail(int count)
	{
		GameObject prefab = Make("Email", null, Vector3.zero, null, typeof(Script_Email));
		GameObject title = Make("Title", prefab.transform, Vector3.zero, "Tag_Email", typeof(Collider), typeof(MeshRenderer), typeof(TextMesh));
		Box(title, new Vector3(4, 0.3f, 0.2f));
		title.GetComponent<Renderer>().material = Paint("Email", Color.white);
		prefab.SetActive(false);
		Script_EmailMain main = Make("GameLogic_Main", null, Vector3.zero, null, typeof(Script_PresetEmails), typeof(Script_EmailMain), typeof(CameraFade), typeof(AudioSource), typeof(QuitGame)).GetComponent<Script_EmailMain>();
		main.emailPrefab = prefab;
		main.amoutOfMail = count;
		main.mouse = Make("Mouse", null, new Vector3(-1.1f, 3.3f, -22), null, typeof(FakeMouse));
		Make("3DText_EmailContent", null, new Vector3(-1.1f, 2.5f, -20.7f), null, typeof(TextMesh));
		Make("Model_BackButton", null, new Vector3(-1.1f, 0.3f, -20.7f), "Tag_Back", typeof(Collider));
		Make("Model_ReplyButton", null, new Vector3(1.9f, 0.3f, -20.7f), "Tag_Reply", typeof(Collider));
	}

	/// <summary>
	/// Books at 45, 90 and 135 degrees; the shelves of the same ids at -45, -90 and -135.
	/// </summary>
	private static void Books()
	{
		OCDPuzzleManager manager = Puzzle(typeof(OCDPuzzleManager)).GetComponent<OCDPuzzleManager>();
		manager.bookCount = 3;
		manager.bookObjects = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			manager.bookObjects[i] = AddBook((i + 1).ToString(), 45 * (i + 1));
			AddShelf((i + 1).ToString(), -45 * (i + 1));
		}
	}

	/// <summary>
	/// A window at -90 and one at 90 degrees, each with its light behind it, out of view from the laptop.
	/// </summary>
	private static void Lights()
	{
		SensoryPuzzleManager manager = Puzzle(typeof(SensoryPuzzleManager)).GetComponent<SensoryPuzzleManager>();
		manager.elementCount = 2;
		manager.windows = new GameObject[2];
		manager.lights = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			float yaw = 180 * i - 90;
			manager.windows[i] = Make("Shutter" + (i + 1), null, Around(yaw, 2), null, typeof(WindowShutter), typeof(AudioSource), typeof(Collider));
			manager.windows[i].GetComponent<WindowShutter>().window = Make("Window", manager.windows[i].transform, Vector3.zero, null, typeof(Animation));
			manager.lights[i] = Make("Light" + (i + 1), null, Around(yaw, 3.5f), null, typeof(AvoidLight), typeof(Collider));
		}
	}

	/// <summary>
	/// The bed ahead, the switch at -90 degrees, the frog at 45 and its place at 135, the stalker behind.
	/// </summary>
	private static void Sleep()
	{
		Rig();
		GameObject stalker = Make("Stalker", null, Around(180, 3), null);
		Switch lever = Make("LightSwitch", null, Around(-90, 1.5f), null, typeof(Switch), typeof(AudioSource), typeof(Collider)).GetComponent<Switch>();
		Make("Switch", lever.transform, Vector3.zero, null, typeof(Animation));
		lever.targets = new[] { stalker };
		lever.targetCount = 1;
		SleepTerrorsPuzzleManager bed = Make("Bed", null, Around(0, 2), null, typeof(SleepTerrorsPuzzleManager), typeof(Collider)).GetComponent<SleepTerrorsPuzzleManager>();
		bed.frogObject = AddBook("Frog", 45);
		bed.stalker = stalker;
		AddShelf("Frog", 135);
	}

	private static void End()
	{
		Make("Credits", null, Vector3.zero, null, typeof(TextMesh), typeof(CameraFade), typeof(Credits));
	}
}
