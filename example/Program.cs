using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays Unity's part, which can't run here: builds the scene ButtonsManager expects, then turns
/// each line read from standard input into input frames and prints the state after it.
/// </summary>
public static class Program {
	static GameObject manager;
	static bool quit;

	static Program()  {
		ButtonEvents.onClick += delegate(string name) { Console.WriteLine("ButtonEvents click " + name); };
		ButtonEvents.onHover += delegate(string name) { Console.WriteLine("ButtonEvents hover " + name); };
		Application.quitting += delegate { quit = true; };
	}

	/// dotnet run --project example -- touch (or pc)
	static void Main(string[] args)  {
		Start(args.Length>0 && args[0]=="pc");
		Console.WriteLine(State());
		string line;
		while(!quit && (line=Console.ReadLine())!=null)  {
			Run(line);
			Console.WriteLine(State());
		}
	}

	/// Builds the scene, then runs its first frame: the manager with its scripts, the camera, the
	/// title's buttons in "Left" and "Right", and the upgrade buttons. Buttons are on layer 12.
	public static void Start(bool isPc)  {
		CultureInfo.CurrentCulture=CultureInfo.InvariantCulture;
		Engine.NewScene();
		manager = new GameObject("Manager");
		ButtonsManager buttonsManager = manager.AddComponent<ButtonsManager>();
		buttonsManager.normal = Blank("normal");
		buttonsManager.link = Blank("link");
		buttonsManager.ButtonLayers = 1<<12;
		GeneralScript generalScript = manager.AddComponent<GeneralScript>();
		generalScript.isPc = isPc;
		generalScript.currentInterface = "TitleScreen";
		SoundManager soundManager = manager.AddComponent<SoundManager>();
		soundManager.loopSounds = new AudioSource[] {Playing("music")};
		soundManager.engineSounds = new AudioSource[] {Playing("engine")};
		manager.AddComponent<FbFunctions>();
		GameObject cameraAll = new GameObject("Main CameraAll");
		cameraAll.AddComponent<CameraAnimationUpgrade>();
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.transform.parent = cameraAll.transform;
		mainCamera.AddComponent<Camera>();
		Buttons("Left", -5.5f, "OptionsButton", "StatsButton", "btn_CarSelect", "play", "Logo");
		Buttons("Right", 5.5f, "mg", "MoreGamesTitle", "MoreGamesSelect", "MoreGamesInGame", "GooglePlay");
		new GameObject("PauseMenu");
		Upgrade<UpgradeEngine>("Engine", -4.5f);
		Upgrade<UpgradeFuel>("Fuel", -1.5f);
		Upgrade<UpgradeWheels>("WheelsUp", 1.5f);
		Upgrade<UpgradeBodykit>("Bodykit", 4.5f);
		Engine.Frame();
	}

	static Texture2D Blank(string name)  {
		Texture2D texture = new Texture2D(32,32);
		texture.name = name;
		return texture;
	}

	/// A looped source on the manager, playing.
	static AudioSource Playing(string clipName)  {
		AudioSource source = manager.AddComponent<AudioSource>();
		source.clip = new AudioClip();
		source.clip.name = clipName;
		source.loop = true;
		source.Play();
		return source;
	}

	/// A group of buttons, one under the other, at x.
	static void Buttons(string group, float x, params string[] names)  {
		Transform parent = new GameObject(group).transform;
		for(int i=0; i<names.Length; i++)  {
			Button(names[i], parent, x, 3.6f-1.2f*i);
		}
	}

	static GameObject Button(string name, Transform parent, float x, float y)  {
		GameObject button = new GameObject(name);
		button.layer = 12;
		button.transform.parent = parent;
		button.transform.localPosition = new Vector3(x,y,10);
		button.AddComponent<BoxCollider>().size = new Vector3(1.8f,1,0.1f);
		return button;
	}

	static void Upgrade<T>(string name, float x) where T : Component, new()  {
		GameObject button = Button(name, null, x, -3.6f);
		button.AddComponent<TextMesh>();
		button.AddComponent<T>();
	}

	/// Runs one command: input frames, or what the host or the inspector would do.
	public static void Run(string line)  {
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length>1 ? words[1] : "";
		GeneralScript generalScript = manager.GetComponent<GeneralScript>();
		switch(words[0])  {
			case "tap":
				Tap(argument, 0);
				break;
			case "drag":
				Tap(argument, 40);
				break;
			case "click":
				Click(argument);
				break;
			case "hover":
				Input.mousePosition = Vector3.zero;
				if(argument=="" || Aim(argument))  {
					Engine.Frame();
				}
				break;
			case "escape":
				Input.keysDown.Add(KeyCode.Escape);
				Engine.Frame();
				break;
			case "screen":
				generalScript.currentInterface = argument;
				if(argument=="Upgrade")  {
					manager.GetComponent<ButtonsManager>().SetUpgrades();
				}
				break;
			case "set":
				string[] setting = argument.Split(' ');
				FieldInfo field = typeof(GeneralScript).GetField(setting[0]);
				if(field==null || setting.Length<2)  {
					goto default;
				}
				field.SetValue(generalScript, Convert.ChangeType(setting[1], field.FieldType));
				break;
			case "page":
				Application.absoluteURL = argument;
				break;
			case "share":
				if(argument!="ok" && !argument.StartsWith("error "))  {
					goto default;
				}
				FbEvents.ShareEnded(argument=="ok" ? null : argument.Substring(6));
				Console.WriteLine("FbFunctions.logMessage=" + FbFunctions.logMessage.Replace("\n", "\\n"));
				break;
			case "wait":
				for(int i=0; i<int.Parse(argument); i++)  {
					Engine.Frame();
				}
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	/// A touch that goes down over the named object and comes up move pixels to its right.
	public static void Tap(string name, float move)  {
		if(Aim(name))  {
			TouchFrame(TouchPhase.Began);
			Input.mousePosition = Input.mousePosition + new Vector3(move,0,0);
			TouchFrame(TouchPhase.Ended);
		}
	}

	static void TouchFrame(TouchPhase phase)  {
		Touch touch = new Touch();
		touch.position = Input.mousePosition;
		touch.phase = phase;
		Input.touches = new Touch[] {touch};
		Engine.Frame();
	}

	/// The left mouse button down, then up, over the named object.
	static void Click(string name)  {
		if(Aim(name))  {
			Input.buttonsHeld.Add("Fire1");
			Input.buttonsDown.Add("Fire1");
			Engine.Frame();
			Input.buttonsHeld.Remove("Fire1");
			Input.buttonsUp.Add("Fire1");
			Engine.Frame();
		}
	}

	/// Puts the mouse, where a touch also puts it, over the named active object.
	static bool Aim(string name)  {
		GameObject target = GameObject.Find(name);
		if(target==null)  {
			Console.WriteLine("no active object named " + name);
			return false;
		}
		Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
		return true;
	}

	/// What the scripts hold after a command, on one line.
	public static string State()  {
		ButtonsManager buttonsManager = manager.GetComponent<ButtonsManager>();
		GeneralScript g = manager.GetComponent<GeneralScript>();
		List<string> open = new List<string>();
		for(int i=0; i<Camera.main.transform.childCount; i++)  {
			open.Add(Camera.main.transform.GetChild(i).name);
		}
		List<string> playing = new List<string>();
		foreach(AudioSource source in UnityEngine.Object.FindObjectsOfType<AudioSource>())  {
			if(source.isPlaying)  {
				playing.Add(source.clip.name);
			}
		}
		List<string> texts = new List<string>();
		foreach(TextMesh textMesh in UnityEngine.Object.FindObjectsOfType<TextMesh>())  {
			texts.Add(textMesh.name + ":" + textMesh.text);
		}
		return "buttonPress=" + buttonsManager.buttonPress + " playButton=" + buttonsManager.playButton + " modal=" + buttonsManager.interfataDeschisa
			+ " coins=" + g.totalCoinsForSpent + " levels=" + g.motorUpgrade + "/" + g.combustibilUpgrade + "/" + g.rotiUpgrade + "/" + g.caroserieUpgrade
			+ " music=" + (buttonsManager.stopMusic==1 ? "off" : "on") + " fx=" + (buttonsManager.stopFx==1 ? "off" : "on")
			+ " camera=" + (GameObject.Find("Main CameraAll").GetComponent<CameraAnimationUpgrade>().cameraInAnimation ? "moving" : "still")
			+ " cursor=" + GUI.drawnTexture.name + "@" + GUI.drawnPosition.x + "," + GUI.drawnPosition.y
			+ " open=" + string.Join(",", open) + " playing=" + string.Join(",", playing) + " texts=" + string.Join(",", texts);
	}
}
