using UnityEngine;

/// <summary>
/// Keeps what the menus show and change: whether the game runs on a PC, the screen shown, the
/// upgrade levels and their prices, the coins and the statistics. The first time, it opens the intro.
/// </summary>
public class GeneralScript : MonoBehaviour {
	public bool isPc;
	public string currentInterface;
	/// Upgrade levels, from 0 to 5.
	public int motorUpgrade;
	public int combustibilUpgrade;
	public int rotiUpgrade;
	public int caroserieUpgrade;
	public int totalCoinsForSpent;
	/// The price of each level: the index is the level.
	public int[] enginePriceArray = new int[] {0,100,200,400,800,1600};
	public int[] fuelPriceArray = new int[] {0,80,160,320,640,1280};
	public int[] wheelsPriceArray = new int[] {0,60,120,240,480,960};
	public int[] bodykitPriceArray = new int[] {0,120,240,480,960,1920};
	/// 1 until the intro has been closed.
	public int firstTime = 1;
	public int totalCoinsStatistics;
	public float totalDistanceStatistics;
	public static float bestRecordDistance;
	public static SoundManager soundManagerRef;

	void Awake()  {
		soundManagerRef=GetComponent<SoundManager>();
	}

	void Start()  {
		// The intro is a modal screen, placed in front of the camera as ButtonsManager places its
		// overlays.
		if(firstTime==1)  {
			GameObject intro = Instantiate(Resources.Load("Intro")) as GameObject;
			intro.transform.parent=GameObject.Find("Main Camera").transform;
			intro.transform.localPosition=new Vector3(0,0,0.4f);
			intro.transform.localEulerAngles=Vector3.zero;
			GetComponent<ButtonsManager>().interfataDeschisa=true;
		}
	}
}
