/*
 * Routes menu input each frame. Update first clears the per-frame click and hover state. It then
 * handles Escape according to the current interface name. Finally it raycasts from the pointer
 * and, when a tap ends or the mouse button is released over a layer-12 collider, runs an action
 * chosen by the collider's name. On PC a second raycast against ButtonLayers also swaps the drawn
 * cursor texture and raises ButtonEvents click and hover events. Overlays are loaded from
 * Resources, parented to "Main Camera" and tracked by interfataDeschisa, and each close handler
 * reuses the references and upgrade flags that its open handler stored. Facebook share results are
 * subscribed in Start and logged with an analytics event.
 */
using UnityEngine;

public class ButtonsManager : MonoBehaviour {
	/// <summary>
	/// Set on each release over a button to the collider name after its first underscore. Escape on
	/// CarSelect or Upgrade sets it to "Back".
	/// </summary>
	[HideInInspector] public string buttonPress;
	public static bool finishVideo = false;
	/// <summary>
	/// Becomes true when a released collider name contains "play"; this class never sets it back to
	/// false.
	/// </summary>
	[HideInInspector] public bool playButton;
	[HideInInspector] public bool stopAll;
	/// <summary>
	/// 1 means effects are muted, 0 means they play. Every button handler still queues the click
	/// sound and then, when this is 1, stops effect sounds at once, which cuts that click off.
	/// </summary>
	[HideInInspector] public int stopFx;
	/// <summary>
	/// 1 after StopMusic and 0 after PlayMusic. Opening the options menu reads it to choose which
	/// music toggle to show.
	/// </summary>
	[HideInInspector] public int stopMusic;
	GameObject audioMenu;
	/// <summary>
	/// Cached when options open during "Level" and then deactivated. GameObject.Find does not
	/// return inactive objects, so OkSound needs this reference to show the menu again.
	/// </summary>
	[HideInInspector] public GameObject pauseMenu;
	string url;
	/// <summary>
	/// The title screen's "Left" and "Right" groups, hidden while the options, stats or exit
	/// overlays are open. They are kept here because once inactive they can no longer be found by
	/// name.
	/// </summary>
	GameObject titleAlignLeft;
	GameObject titleAlignRight;
	GameObject statsInterface;
	/// <summary>
	/// Filled only when OptionsButton opens the audio menu. The Stop and Play handlers toggle these
	/// references, so they must have been looked up first.
	/// </summary>
	GameObject musicButonStop;
	GameObject fxButonStop;
	GameObject musicButonPlay;
	GameObject fxButonPlay;
	SoundManager soundManager;
	GameObject rollOver;
	GameObject exitScreen;
	GeneralScript generalScript;
	LevelManager levelManager;
	[HideInInspector] public GameObject audioInterface;
	/// <summary>
	/// True while an overlay (purchase popup, audio menu, stats or exit screen) is open. The Escape
	/// handlers act only while it is false.
	/// </summary>
	public bool interfataDeschisa;
	/// <summary>
	/// Screen position recorded when a touch begins over a button; the tap test compares the end
	/// position against it.
	/// </summary>
	Vector2 pozitieInitiala;
	GameObject popUpBuy;
	bool buttonPressed=true;
	/// <summary>
	/// These flags record which upgrade the open purchase popup is for. An item button sets one,
	/// YesBuy spends coins for each flag set and clears it, and NoBuy clears all four.
	/// </summary>
	bool boolEngine;
	bool boolFuel;
	bool boolWheels;
	bool boolBodykit;
	UpgradeBodykit scriptBodykit;
	UpgradeEngine scriptEngine;
	UpgradeFuel scriptFuel;
	UpgradeWheels scriptWheels;
	FbFunctions FbFunctionsRef;
	CameraAnimationUpgrade cameraAnimation;
	GameObject mainCamera;
	public static bool shareScore;
	/// <summary>
	/// The texture OnGUI draws as the pointer. Update switches it between normal and link depending
	/// on whether the pointer is over a ButtonLayers collider.
	/// </summary>
	public Texture2D myCursor;
	public Texture2D normal;
	public Texture2D link;
	/// <summary>
	/// The cursor is drawn 32x32. Integer division makes the offset 32/8 = 4 pixels up and left of
	/// the pointer.
	/// </summary>
	int cursorSizeX = 32;
	int cursorSizeY = 32;
	bool targetedLayer;
	/// <summary>
	/// Used only by the PC hover and click raycast. Button actions use the separate layer-12 mask.
	/// </summary>
	public LayerMask ButtonLayers;
	
	/// <summary>
	/// These per-frame values are reset at the top of Update and set only on PC. touchStarted is
	/// true while Fire1 is held over a button, touchClicked only on the press frame, and
	/// touchPressed whenever the pointer is over one.
	/// </summary>
	string clickedObject;
	string hoverObject;
	bool touchClicked;
	bool touchPressed;
	bool touchStarted;
	
	GameObject clickedGameObject;


	// Use this for initialization
	void Awake()
	{
		// Sets the cursor before the first OnGUI call, which would otherwise draw the inspector
		// value of myCursor.
		myCursor = normal;
	}

	/// <summary>
	/// Replaces the camera used for the PC raycast. Start also sets mainCamera from "Main Camera",
	/// so a call made before Start runs is overwritten.
	/// </summary>
	public void setCamera(GameObject newCamera)
	{
		mainCamera = newCamera;
	}
	
	/// <summary>
	/// Hides the system cursor because OnGUI draws its own. Start needs objects named "Main
	/// CameraAll" and "Main Camera" in the scene, plus SoundManager and GeneralScript on this
	/// GameObject. ShareSuccess unsubscribes itself, so these subscriptions handle at most one
	/// share result.
	/// </summary>
	void Start () {
		Screen.showCursor=false;
		soundManager=gameObject.GetComponent<SoundManager>();
		generalScript=gameObject.GetComponent<GeneralScript>();
		cameraAnimation=GameObject.Find("Main CameraAll").GetComponent<CameraAnimationUpgrade>();
		mainCamera = GameObject.Find("Main Camera");
		FbEvents.onShareSuccess += ShareSuccess;
		FbEvents.onErrorMessage += ErrorOnFacebookCall;
	}
	
	void Update () {
		// Clearing these first means they describe only the current frame.
		clickedGameObject = null;
		clickedObject = null;
		hoverObject = null;
		touchStarted = false;
		touchPressed = false;
		touchClicked = false;

		// The interface checks accept both the prefab name and its "(Clone)" form, because
		// Instantiate appends that suffix.
		if(Input.GetKeyDown(KeyCode.Escape))  {
			if(gameObject.GetComponent<GeneralScript>().currentInterface=="TitleScreen" || gameObject.GetComponent<GeneralScript>().currentInterface=="TitleScreen(Clone)")  {
				if(interfataDeschisa==false)  {
					// Parented to the camera at local z = 1 so the screen stays in front of the
					// view.
					exitScreen = Instantiate(Resources.Load("ExitScreen")) as GameObject;
					exitScreen.transform.parent=GameObject.Find("Main Camera").transform;
					exitScreen.transform.localPosition=new Vector3(0,0,1);
					exitScreen.transform.localEulerAngles=Vector3.zero;
					// Looked up, not hidden, so that No can show them again.
					titleAlignLeft = GameObject.Find("Left");
					titleAlignRight = GameObject.Find("Right");
					interfataDeschisa=true;
				}
			}
			// Here Escape behaves like a Back button: it sets buttonPress to "Back" and shows the
			// same Loading overlay that a released underscore-named button shows.
			if(gameObject.GetComponent<GeneralScript>().currentInterface=="CarSelect" || gameObject.GetComponent<GeneralScript>().currentInterface=="CarSelect(Clone)")  {
				if(interfataDeschisa==false)  {
					this.buttonPress="Back";		
					GameObject pauseLoading = Instantiate(Resources.Load("Loading")) as GameObject;
					pauseLoading.transform.parent=GameObject.Find("Main Camera").transform;
					pauseLoading.transform.localPosition = new Vector3(0,0,0.4f);
					pauseLoading.transform.localEulerAngles=Vector3.zero;
					pauseLoading.transform.localScale=new Vector3(0.064f,0.06f,0.06f);
				}
			}
			if(gameObject.GetComponent<GeneralScript>().currentInterface=="Upgrade" || gameObject.GetComponent<GeneralScript>().currentInterface=="Upgrade(Clone)")  {
				if(interfataDeschisa==false)  {
					this.buttonPress="Back";	
					GameObject pauseLoading = Instantiate(Resources.Load("Loading")) as GameObject;
					pauseLoading.transform.parent=GameObject.Find("Main Camera").transform;
					pauseLoading.transform.localPosition = new Vector3(0,0,0.4f);
					pauseLoading.transform.localEulerAngles=Vector3.zero;
					pauseLoading.transform.localScale=new Vector3(0.064f,0.06f,0.06f);
				}
			}
		}
	
		// isPc chooses between touch handling and mouse handling for the whole frame.
		if(!generalScript.isPc)  {
			if(Input.touchCount>0)  {
				// Only the first touch is read.
				Touch newTouch = Input.GetTouch(0);
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// 1 << 12 equals 4096, a mask containing only layer 12. pozitieInitiala is
					// recorded only when the ray hits layer 12 on the Began frame.
					if(Physics.Raycast (ray,out hit, Mathf.Infinity, 1 << 12))  {
						if(Input.GetTouch(0).phase==TouchPhase.Began)  {
							pozitieInitiala=newTouch.position;
						}
						
						// A tap counts only if it ends within 30 pixels of where it began. For
						// example, a start at (100,200) and an end at (120,215) gives a distance
						// of 25, which counts. An end at (140,200) gives 40, which is ignored as a
						// drag.
						if(Input.GetTouch(0).phase==TouchPhase.Ended && Vector2.Distance(pozitieInitiala,newTouch.position)<30)  {
							// buttonPress is the part of the collider name after the first
							// underscore. For example, "btn_Garage" gives "Garage". A name with no
							// underscore gives IndexOf = -1, so Substring(0) returns the whole
							// name. A collider named "loading" leaves buttonPress unchanged.
							if(hit.collider.name!="loading")
								this.buttonPress=hit.collider.name.Substring(hit.collider.name.IndexOf("_")+1);
							// The checks below are independent ifs, not else-ifs, so a name that
							// matches several of them runs every matching handler.
							if(hit.collider.name.Contains("play"))  {
								playButton=true;
							}
							// Names containing "play" or an underscore show the Loading overlay at
							// z = 0.4. While the camera is animating the overlay and click are
							// skipped, but buttonPress has already been set above.
							if(hit.collider.name.Contains("play") || hit.collider.name.Contains("_"))  {
								if(hit.collider.name!="loading" && cameraAnimation.cameraInAnimation==false)  {  
									GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
									if(stopFx==1)  {
										GeneralScript.soundManagerRef.stopFxSounds();
									}
									GameObject pauseLoading = Instantiate(Resources.Load("Loading")) as GameObject;
									pauseLoading.transform.parent=GameObject.Find("Main Camera").transform;
									pauseLoading.transform.localPosition = new Vector3(0,0,0.4f);
									pauseLoading.transform.localEulerAngles=Vector3.zero;
									pauseLoading.transform.localScale=new Vector3(0.064f,0.06f,0.06f);
								}
							}
							// Opens the purchase popup only if the level is below 5, the coins
							// cover the next level's price and the camera is still. Capping the
							// level at 5 keeps the index at 5 or less, so each price array needs
							// at least six entries. For example, at level 2 with
							// enginePriceArray[3] = 300, 250 coins does nothing and 300 opens the
							// popup.
							if(hit.collider.name=="Engine" && generalScript.motorUpgrade<5 && generalScript.totalCoinsForSpent>=generalScript.enginePriceArray[generalScript.motorUpgrade+1] && cameraAnimation.cameraInAnimation==false)  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								boolEngine=true;
								popUpBuy = Instantiate(Resources.Load("PopUpBuy")) as GameObject;
								popUpBuy.transform.parent=GameObject.Find("Main Camera").transform;
								popUpBuy.transform.localPosition = new Vector3(0,0,0.4f);
								popUpBuy.transform.localRotation = new Quaternion(0,0,0,0);
								interfataDeschisa=true;
							}	
							// Works the same way as Engine, using the fuel level and price array.
							if(hit.collider.name=="Fuel" && generalScript.combustibilUpgrade<5 && generalScript.totalCoinsForSpent>=generalScript.fuelPriceArray[generalScript.combustibilUpgrade+1] && cameraAnimation.cameraInAnimation==false)  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								boolFuel=true;
								popUpBuy = Instantiate(Resources.Load("PopUpBuy")) as GameObject;
								popUpBuy.transform.parent=GameObject.Find("Main Camera").transform;
								popUpBuy.transform.localPosition = new Vector3(0,0,0.4f);
								popUpBuy.transform.localRotation = new Quaternion(0,0,0,0);
								interfataDeschisa=true;
							}	
							// Works the same way as Engine, using the wheels level and price
							// array.
							if(hit.collider.name=="WheelsUp" && generalScript.rotiUpgrade<5 && generalScript.totalCoinsForSpent>=generalScript.wheelsPriceArray[generalScript.rotiUpgrade+1]  && cameraAnimation.cameraInAnimation==false)  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								boolWheels=true;
								popUpBuy = Instantiate(Resources.Load("PopUpBuy")) as GameObject;
								popUpBuy.transform.parent=GameObject.Find("Main Camera").transform;
								popUpBuy.transform.localPosition = new Vector3(0,0,0.4f);
								popUpBuy.transform.localRotation = new Quaternion(0,0,0,0);
								interfataDeschisa=true;
							}	
							// Works the same way as Engine, using the bodykit level and price
							// array.
							if(hit.collider.name=="Bodykit" && generalScript.caroserieUpgrade<5 && generalScript.totalCoinsForSpent>=generalScript.bodykitPriceArray[generalScript.caroserieUpgrade+1]  && cameraAnimation.cameraInAnimation==false)  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								boolBodykit=true;
								popUpBuy = Instantiate(Resources.Load("PopUpBuy")) as GameObject;
								popUpBuy.transform.parent=GameObject.Find("Main Camera").transform;
								popUpBuy.transform.localPosition = new Vector3(0,0,0.4f);
								popUpBuy.transform.localRotation = new Quaternion(0,0,0,0);
								interfataDeschisa=true;
							}	
							// Finds the popup by its clone name and clears every upgrade flag, so
							// a later YesBuy charges nothing.
							if(hit.collider.name=="NoBuy")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								Destroy(GameObject.Find("PopUpBuy(Clone)"));
								boolBodykit=false;
								boolEngine=false;
								boolFuel=false;
								boolWheels=false;
								interfataDeschisa=false;
							}			
							// The camera component is fetched again here. Each block charges the
							// price at level + 1 before it increments the level, so the charge
							// matches the price checked when the popup opened. For example, level
							// 2 with price[3] = 300 and 1000 coins ends with 700 coins at level 3.
							// The coins are not checked again at this point.
							if(hit.collider.name=="YesBuy")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								cameraAnimation=GameObject.Find("Main CameraAll").GetComponent<CameraAnimationUpgrade>();
								if(boolBodykit==true)  {
									generalScript.totalCoinsForSpent=generalScript.totalCoinsForSpent-generalScript.bodykitPriceArray[generalScript.caroserieUpgrade+1];
									generalScript.caroserieUpgrade+=1;
									// Rotates the camera to the part that was just bought.
									cameraAnimation.setCameraDefaultRotation("Caroserie");
									boolBodykit=false;
									Destroy(GameObject.Find("PopUpBuy(Clone)"));
									interfataDeschisa=false;
									
								}
								if(boolEngine==true)  {
									generalScript.totalCoinsForSpent=generalScript.totalCoinsForSpent-generalScript.enginePriceArray[generalScript.motorUpgrade+1];
									generalScript.motorUpgrade+=1;
									cameraAnimation.setCameraDefaultRotation("Motor");
									boolEngine=false;
									Destroy(GameObject.Find("PopUpBuy(Clone)"));
									interfataDeschisa=false;
									
								}
								if(boolFuel==true)  {
									generalScript.totalCoinsForSpent=generalScript.totalCoinsForSpent-generalScript.fuelPriceArray[generalScript.combustibilUpgrade+1];
									generalScript.combustibilUpgrade+=1;
									cameraAnimation.setCameraDefaultRotation("Combustibil");
									boolFuel=false;
									Destroy(GameObject.Find("PopUpBuy(Clone)"));
									interfataDeschisa=false;
									
								}
								if(boolWheels==true)  {
									generalScript.totalCoinsForSpent=generalScript.totalCoinsForSpent-generalScript.wheelsPriceArray[generalScript.rotiUpgrade+1];
									generalScript.rotiUpgrade+=1;	
									cameraAnimation.setCameraDefaultRotation("Roata");
									boolWheels=false;
									Destroy(GameObject.Find("PopUpBuy(Clone)"));
									interfataDeschisa=false;
									
								}
							}
							// Removes the intro overlay and sets firstTime to 0.
							if(hit.collider.name=="CloseIntro")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								Destroy(GameObject.Find("Intro(Clone)"));
								generalScript.firstTime=0;
								interfataDeschisa=false;
							}	
							// Records the muted state and swaps the toggles found when the options
							// menu opened.
							if(hit.collider.name=="StopMusic")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								stopMusic=1;
								soundManager.stopLoopSounds();
								musicButonStop.SetActive(false);
								musicButonPlay.SetActive(true);
							}	
							// The click is queued while stopFx is still 0, then stopFx becomes 1
							// and engine and effect sounds are stopped.
							if(hit.collider.name=="StopFx")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								fxButonStop.SetActive(false);
								fxButonPlay.SetActive(true);
								stopFx=1;
								soundManager.stopEngineSounds();
								soundManager.stopFxSounds();
							}	
							// Sets stopMusic back to 0 and restarts the looped sounds.
							if(hit.collider.name=="PlayMusic")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								musicButonStop.SetActive(true);
								musicButonPlay.SetActive(false);
								stopMusic=0;
								soundManager.playLoopSounds();
							}		
							// At this point stopFx is still 1, so the click is cut; stopFx is then
							// set to 0 before engine and effect sounds are played.
							if(hit.collider.name=="PlayFx")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								fxButonStop.SetActive(true);
								fxButonPlay.SetActive(false);
								stopFx=0;
								soundManager.playEngineSounds();
								soundManager.playFxSounds();
							}
							
							// The overlay is instantiated before the toggle lookups so that the
							// four toggles exist and are active when Find runs. Only after that is
							// one of each pair hidden according to stopMusic and stopFx. During
							// "Level" the pause menu is hidden; otherwise the title groups are
							// hidden.
							if(hit.collider.name=="OptionsButton")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								audioInterface = Instantiate(Resources.Load("AudioMenu")) as GameObject;
								if(gameObject.GetComponent<GeneralScript>().currentInterface=="Level")  {
									audioInterface.transform.parent=GameObject.Find("Main Camera").transform;
									audioInterface.transform.localPosition=new Vector3(0f,0f,0.4f);
									audioInterface.transform.localRotation=new Quaternion(0,0,0,0);
									pauseMenu = GameObject.Find("PauseMenu");
									pauseMenu.SetActive(false);
								}
								else  {
									audioInterface.transform.parent=GameObject.Find("Main Camera").transform;
									audioInterface.transform.localPosition=new Vector3(0f,0f,0.4f);
									audioInterface.transform.localRotation=new Quaternion(0,0,0,0);
									titleAlignLeft = GameObject.Find("Left");
									titleAlignLeft.SetActive(false);
									titleAlignRight = GameObject.Find("Right");
									titleAlignRight.SetActive(false);
								}
								interfataDeschisa=true;
								musicButonStop=GameObject.Find("StopMusic");
								fxButonStop=GameObject.Find("StopFx");
								musicButonPlay=GameObject.Find("PlayMusic");
								fxButonPlay=GameObject.Find("PlayFx");
								if(stopMusic==1)  {
									musicButonStop.SetActive(false);
									musicButonPlay.SetActive(true);
								}
								else  {
									musicButonStop.SetActive(true);
									musicButonPlay.SetActive(false);
								}
								if(stopFx==1)  {
									fxButonStop.SetActive(false);
									fxButonPlay.SetActive(true);
								}
								else  {
									fxButonStop.SetActive(true);
									fxButonPlay.SetActive(false);
								}
							}					
							
							// Reverses OptionsButton using the references it cached. The
							// currentInterface check must give the same answer as when the menu
							// opened, otherwise the other, possibly unset, references are used.
							if(hit.collider.name=="OkSound")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								Destroy(GameObject.Find("AudioMenu(Clone)"));
								if(gameObject.GetComponent<GeneralScript>().currentInterface=="Level")  {
									pauseMenu.SetActive(true);
								}
								else  {
									titleAlignLeft.SetActive(true);
									titleAlignRight.SetActive(true);
								}
								interfataDeschisa=false;
							}	
							// Fills the stats text right after instantiation, because the TextMesh
							// objects exist only from then on. The total distance is rounded here;
							// for example, 1234.6 is shown as 1235m.
							if(hit.collider.name=="StatsButton")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
									statsInterface = Instantiate(Resources.Load("StatsMenu")) as GameObject;
									GameObject.Find("TotalCoinsStatistics").GetComponent<TextMesh>().text = generalScript.totalCoinsStatistics.ToString();
									GameObject.Find ("TotalDistanceStatistics").GetComponent<TextMesh>().text = Mathf.Round (generalScript.totalDistanceStatistics) +"m";
									GameObject.Find ("BestDistanceStatistics").GetComponent<TextMesh>().text = GeneralScript.bestRecordDistance +"m";
									statsInterface.transform.parent=GameObject.Find("Main Camera").transform;
									statsInterface.transform.localPosition=new Vector3(0f,0f,0.4f);
									statsInterface.transform.localRotation=new Quaternion(0,0,0,0);
									titleAlignLeft = GameObject.Find("Left");
									titleAlignLeft.SetActive(false);
									titleAlignRight = GameObject.Find("Right");
									titleAlignRight.SetActive(false);
									interfataDeschisa=true;
								
							}					
							
							if(hit.collider.name=="OkStats")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
									Destroy(GameObject.Find("StatsMenu(Clone)"));
									// titleAlignLeft and titleAlignRight were set when the Stats
									// menu opened.
									titleAlignLeft.SetActive(true);
									titleAlignRight.SetActive(true);
									interfataDeschisa=false;
							}	
							// Closes the exit screen opened by Escape and shows the title groups
							// that were looked up then.
							if(hit.collider.name=="No")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
									Destroy(GameObject.Find("ExitScreen(Clone)"));
									titleAlignLeft.SetActive(true);
									titleAlignRight.SetActive(true);
									interfataDeschisa=false;
							}					
							// Application.Quit has no effect in the editor or the web player.
							if(hit.collider.name=="Yes")  {
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								Application.Quit(); 	
							}
						}
					}
			}
		}
		else  {
			// Both raycasts below use the same ray. The first, against ButtonLayers, drives the
			// cursor and the events; the second, against layer 12, runs actions on release.
			RaycastHit hit;
			// Uses the camera component of the object set in Start or by setCamera.
			Ray ray = mainCamera.camera.ScreenPointToRay(Input.mousePosition);

			if(Physics.Raycast (ray,out hit, Mathf.Infinity, ButtonLayers))  {
				myCursor = link;

				if (Input.GetButton("Fire1"))
					touchStarted = true; 

				// GetButtonDown is true only on the press frame, so a click event is raised once
				// per press. The hover event fires on every frame the pointer stays over a button.
				if (Input.GetButtonDown("Fire1")){
					clickedGameObject = hit.collider.gameObject;
					clickedObject = hit.collider.name;
					ButtonEvents.TriggerClickEvent(hit.collider.name);
					touchClicked = true;
				}
				
				ButtonEvents.TriggerHoverEvent(hit.collider.name);
				
				touchPressed = true;
			}
			else {
				myCursor= normal;
			}
				
					
			// Actions run on the frame Fire1 is released, against whatever layer-12 collider is
			// under the pointer then, even if the press began elsewhere.
			if(Physics.Raycast (ray,out hit, Mathf.Infinity, 1 << 12))  {
					if(Input.GetButtonUp("Fire1"))  {
						print(hit.collider.name);
						if(hit.collider.name!="loading")
							this.buttonPress=hit.collider.name.Substring(hit.collider.name.IndexOf("_")+1);
						if(hit.collider.name.Contains("play"))  {
							playButton=true;
						}
						if(hit.collider.name.Contains("play") || hit.collider.name.Contains("_"))  {
							if(hit.collider.name!="loading" && cameraAnimation.cameraInAnimation==false)  {  
								GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
								if(stopFx==1)  {
									GeneralScript.soundManagerRef.stopFxSounds();
								}
								GameObject pauseLoading = Instantiate(Resources.Load("Loading")) as GameObject;
								pauseLoading.transform.parent=GameObject.Find("Main Camera").transform;
								pauseLoading.transform.localPosition = new Vector3(0,0,0.4f);
								pauseLoading.transform.localEulerAngles=Vector3.zero;
								pauseLoading.transform.localScale=new Vector3(0.064f,0.06f,0.06f);
							}
						}
						if(hit.collider.name=="Engine" && generalScript.motorUpgrade<5 && generalScript.totalCoinsForSpent>=generalScript.enginePriceArray[generalScript.motorUpgrade+1] && cameraAnimation.cameraInAnimation==false)  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							boolEngine=true;
							popUpBuy = Instantiate(Resources.Load("PopUpBuy")) as GameObject;
							popUpBuy.transform.parent=GameObject.Find("Main Camera").transform;
							popUpBuy.transform.localPosition = new Vector3(0,0,0.4f);
							popUpBuy.transform.localRotation = new Quaternion(0,0,0,0);
							interfataDeschisa=true;
						}	
						if(hit.collider.name=="Fuel" && generalScript.combustibilUpgrade<5 && generalScript.totalCoinsForSpent>=generalScript.fuelPriceArray[generalScript.combustibilUpgrade+1] && cameraAnimation.cameraInAnimation==false)  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							boolFuel=true;
							popUpBuy = Instantiate(Resources.Load("PopUpBuy")) as GameObject;
							popUpBuy.transform.parent=GameObject.Find("Main Camera").transform;
							popUpBuy.transform.localPosition = new Vector3(0,0,0.4f);
							popUpBuy.transform.localRotation = new Quaternion(0,0,0,0);
							interfataDeschisa=true;
						}	
						if(hit.collider.name=="WheelsUp" && generalScript.rotiUpgrade<5 && generalScript.totalCoinsForSpent>=generalScript.wheelsPriceArray[generalScript.rotiUpgrade+1]  && cameraAnimation.cameraInAnimation==false)  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							boolWheels=true;
							popUpBuy = Instantiate(Resources.Load("PopUpBuy")) as GameObject;
							popUpBuy.transform.parent=GameObject.Find("Main Camera").transform;
							popUpBuy.transform.localPosition = new Vector3(0,0,0.4f);
							popUpBuy.transform.localRotation = new Quaternion(0,0,0,0);
							interfataDeschisa=true;
						}	
						if(hit.collider.name=="Bodykit" && generalScript.caroserieUpgrade<5 && generalScript.totalCoinsForSpent>=generalScript.bodykitPriceArray[generalScript.caroserieUpgrade+1]  && cameraAnimation.cameraInAnimation==false)  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							boolBodykit=true;
							popUpBuy = Instantiate(Resources.Load("PopUpBuy")) as GameObject;
							popUpBuy.transform.parent=GameObject.Find("Main Camera").transform;
							popUpBuy.transform.localPosition = new Vector3(0,0,0.4f);
							popUpBuy.transform.localRotation = new Quaternion(0,0,0,0);
							interfataDeschisa=true;
						}	
						if(hit.collider.name=="Logo")  {
							Debug.Log("logo " + generalScript.currentInterface);
							try{
								this.url = Application.absoluteURL.Split('/')[2].Replace("www.", string.Empty);
							}
							catch {
								this.url = Application.absoluteURL;
							}
							Application.ExternalEval("parent.location.href='http://www.norlafen.com/?utm_source="+escapeForJs(this.url)+"&utm_medium=logo-"+generalScript.currentInterface+"&utm_campaign=war-driving-zone'");
						}		
						// Builds the same URL as Logo, but the medium parameter says more-games
						// and includes the current interface.
						if(hit.collider.name=="mg")  {
							
							Debug.Log("more games " + generalScript.currentInterface);
							try{
								this.url = Application.absoluteURL.Split('/')[2].Replace("www.", string.Empty);
							}
							catch {
								this.url = Application.absoluteURL;
							}
							Application.ExternalEval("parent.location.href='http://www.norlafen.com/?utm_source="+escapeForJs(this.url)+"&utm_medium=more-games-"+generalScript.currentInterface+"&utm_campaign=war-driving-zone'");
						}	
						// Mouse version of the touch NoBuy handler; it clears all four upgrade
						// flags.
						if(hit.collider.name=="NoBuy")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							Destroy(GameObject.Find("PopUpBuy(Clone)"));
							boolBodykit=false;
							boolEngine=false;
							boolFuel=false;
							boolWheels=false;
							interfataDeschisa=false;
						}			
						// As in the touch branch, each price is charged before its level is
						// incremented.
						if(hit.collider.name=="YesBuy")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							cameraAnimation=GameObject.Find("Main CameraAll").GetComponent<CameraAnimationUpgrade>();
							if(boolBodykit==true)  {
								generalScript.totalCoinsForSpent=generalScript.totalCoinsForSpent-generalScript.bodykitPriceArray[generalScript.caroserieUpgrade+1];
								generalScript.caroserieUpgrade+=1;
								cameraAnimation.setCameraDefaultRotation("Caroserie");
								boolBodykit=false;
								Destroy(GameObject.Find("PopUpBuy(Clone)"));
								interfataDeschisa=false;
								
							}
							if(boolEngine==true)  {
								generalScript.totalCoinsForSpent=generalScript.totalCoinsForSpent-generalScript.enginePriceArray[generalScript.motorUpgrade+1];
								generalScript.motorUpgrade+=1;
								cameraAnimation.setCameraDefaultRotation("Motor");
								boolEngine=false;
								Destroy(GameObject.Find("PopUpBuy(Clone)"));
								interfataDeschisa=false;
								
							}
							if(boolFuel==true)  {
								generalScript.totalCoinsForSpent=generalScript.totalCoinsForSpent-generalScript.fuelPriceArray[generalScript.combustibilUpgrade+1];
								generalScript.combustibilUpgrade+=1;
								cameraAnimation.setCameraDefaultRotation("Combustibil");
								boolFuel=false;
								Destroy(GameObject.Find("PopUpBuy(Clone)"));
								interfataDeschisa=false;
								
							}
							if(boolWheels==true)  {
								generalScript.totalCoinsForSpent=generalScript.totalCoinsForSpent-generalScript.wheelsPriceArray[generalScript.rotiUpgrade+1];
								generalScript.rotiUpgrade+=1;	
								cameraAnimation.setCameraDefaultRotation("Roata");
								boolWheels=false;
								Destroy(GameObject.Find("PopUpBuy(Clone)"));
								interfataDeschisa=false;
								
							}
						}
						if(hit.collider.name=="StopMusic")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							stopMusic=1;
							soundManager.stopLoopSounds();
							musicButonStop.SetActive(false);
							musicButonPlay.SetActive(true);
						}	
						
						if(hit.collider.name=="StopFx")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							fxButonStop.SetActive(false);
							fxButonPlay.SetActive(true);
							stopFx=1;
							soundManager.stopEngineSounds();
							soundManager.stopFxSounds();
						}	
						if(hit.collider.name=="PlayMusic")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							musicButonStop.SetActive(true);
							musicButonPlay.SetActive(false);
							stopMusic=0;
							soundManager.playLoopSounds();
						}		
						if(hit.collider.name=="PlayFx")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							fxButonStop.SetActive(true);
							fxButonPlay.SetActive(false);
							stopFx=0;
							soundManager.playEngineSounds();
							soundManager.playFxSounds();
						}
						
						if(hit.collider.name=="CloseIntro")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							Destroy(GameObject.Find("Intro(Clone)"));
							generalScript.firstTime=0;
							interfataDeschisa=false;
						}	
						// As in the touch branch, the overlay must exist before the toggles are
						// looked up by name.
						if(hit.collider.name=="OptionsButton")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							audioInterface = Instantiate(Resources.Load("AudioMenu")) as GameObject;
							if(gameObject.GetComponent<GeneralScript>().currentInterface=="Level")  {
								audioInterface.transform.parent=GameObject.Find("Main Camera").transform;
								audioInterface.transform.localPosition=new Vector3(0f,0f,0.4f);
								audioInterface.transform.localRotation=new Quaternion(0,0,0,0);
								pauseMenu = GameObject.Find("PauseMenu");
								pauseMenu.SetActive(false);
							}
							else  {
								audioInterface.transform.parent=GameObject.Find("Main Camera").transform;
								audioInterface.transform.localPosition=new Vector3(0f,0f,0.4f);
								audioInterface.transform.localRotation=new Quaternion(0,0,0,0);
								titleAlignLeft = GameObject.Find("Left");
								titleAlignLeft.SetActive(false);
								titleAlignRight = GameObject.Find("Right");
								titleAlignRight.SetActive(false);
							}
							interfataDeschisa=true;
							musicButonStop=GameObject.Find("StopMusic");
							fxButonStop=GameObject.Find("StopFx");
							musicButonPlay=GameObject.Find("PlayMusic");
							fxButonPlay=GameObject.Find("PlayFx");
							if(stopMusic==1)  {
								musicButonStop.SetActive(false);
								musicButonPlay.SetActive(true);
							}
							else  {
								musicButonStop.SetActive(true);
								musicButonPlay.SetActive(false);
							}
							if(stopFx==1)  {
								fxButonStop.SetActive(false);
								fxButonPlay.SetActive(true);
							}
							else  {
								fxButonStop.SetActive(true);
								fxButonPlay.SetActive(false);
							}
						}					
						
						if(hit.collider.name=="OkSound")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
                            Destroy(GameObject.Find("AudioMenu(Clone)"));
							if(gameObject.GetComponent<GeneralScript>().currentInterface=="Level")  {
								pauseMenu.SetActive(true);
							}
							else  {
								titleAlignLeft.SetActive(true);
								titleAlignRight.SetActive(true);
							}
							interfataDeschisa=false;
						}	
						if(hit.collider.name=="StatsButton")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
                                statsInterface = Instantiate(Resources.Load("StatsMenu")) as GameObject;
                                GameObject.Find("TotalCoinsStatistics").GetComponent<TextMesh>().text = generalScript.totalCoinsStatistics.ToString();
                                // Unlike the touch branch, the total distance is shown without
                                // rounding.
                                GameObject.Find ("TotalDistanceStatistics").GetComponent<TextMesh>().text = generalScript.totalDistanceStatistics.ToString() +"m";
                                GameObject.Find ("BestDistanceStatistics").GetComponent<TextMesh>().text = GeneralScript.bestRecordDistance +"m";
                                statsInterface.transform.parent=GameObject.Find("Main Camera").transform;
                                statsInterface.transform.localPosition=new Vector3(0f,0f,0.4f);
                                statsInterface.transform.localRotation=new Quaternion(0,0,0,0);
                                titleAlignLeft = GameObject.Find("Left");
                                titleAlignLeft.SetActive(false);
                                titleAlignRight = GameObject.Find("Right");
                                titleAlignRight.SetActive(false);
                                interfataDeschisa=true;
							
						}					
						
						if(hit.collider.name=="OkStats")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
                                Destroy(GameObject.Find("StatsMenu(Clone)"));
                                titleAlignLeft.SetActive(true);
                                titleAlignRight.SetActive(true);
                                interfataDeschisa=false;
						}	
						if(hit.collider.name=="No")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
                                Destroy(GameObject.Find("ExitScreen(Clone)"));
                                titleAlignLeft.SetActive(true);
                                titleAlignRight.SetActive(true);
                                interfataDeschisa=false;
						}					
						if(hit.collider.name=="Yes")  {
							GeneralScript.soundManagerRef.AddFxSound ("hitbutton",false,1);
							if(stopFx==1)  {
								GeneralScript.soundManagerRef.stopFxSounds();
							}
							Application.Quit(); 	
						}
						// These three names open the same external page with OpenURL.
						if(hit.collider.name=="MoreGamesTitle")  {
							Application.OpenURL("http://www.cynenor.com"); 	
						}
						if(hit.collider.name=="MoreGamesSelect")  {
							Application.OpenURL("http://www.cynenor.com"); 	
						}
						if(hit.collider.name=="MoreGamesInGame")  {
							Application.OpenURL("http://www.cynenor.com"); 	
						}
						// Opens a store listing page.
						if(hit.collider.name=="GooglePlay")  {
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.torlevik.A3dviperrush"); 	
						}
					}
				}
		}
	}

	/// <summary>
	/// Escapes backslashes first, then single quotes, so the result can sit inside a single-quoted
	/// JavaScript string. Doing it in the other order would double the backslash just added before
	/// each quote. For example, it's becomes it\'s and a\b becomes a\\b. A null input returns null,
	/// which C# string concatenation treats as empty.
	/// </summary>
	string escapeForJs(string value)
	{
		if(value == null)
			return null;
		return value.Replace("\\", "\\\\").Replace("'", "\\'");
	}
	
	/// <summary>
	/// Unsubscribes itself, so this instance handles one share success. It appends to the shared
	/// log and sends an analytics event.
	/// </summary>
	void ShareSuccess()
	{
		FbEvents.onShareSuccess -= ShareSuccess;
		FbFunctions.logMessage += "\n\n Share Success";
		
		// Adaugare eveniment de analytics - share succes - facebook
		
		GA.API.Design.NewEvent("FB: Succes"); 
		
	}
	
	/// <summary>
	/// Logs the error text, then removes both handlers, so this instance reacts to no further share
	/// results.
	/// </summary>
	void ErrorOnFacebookCall(string message)
	{
		FbFunctions.logMessage += "\n\n Error on facebook call";
		FbFunctions.logMessage += "\n " + message;
		
		FbEvents.onShareSuccess -= ShareSuccess;
		FbEvents.onErrorMessage -= ErrorOnFacebookCall;
		
		// Adaugare eveniment de analytics - share eroare - facebook
		
		GA.API.Design.NewEvent("FB: Error");
	}
	
	/// <summary>
	/// Finds the four upgrade objects by the same names the click dispatch compares, so all of them
	/// must be in the scene (the upgrade screen). It then refreshes each one's displayed upgrade
	/// state.
	/// </summary>
	public void SetUpgrades()
	{
		scriptBodykit = GameObject.Find("Bodykit").GetComponent<UpgradeBodykit>();
		scriptEngine = GameObject.Find("Engine").GetComponent<UpgradeEngine>();
		scriptFuel = GameObject.Find("Fuel").GetComponent<UpgradeFuel>();
		scriptWheels = GameObject.Find("WheelsUp").GetComponent<UpgradeWheels>();
		
		scriptBodykit.setUpgradeBodykit();
		scriptEngine.setUpgradeMotor();
		scriptFuel.setUpgradeFuel();
		scriptWheels.setUpgradeWheels();
	}

    void OnLevelWasLoaded(int iLevel)
    {
    }

    /// <summary>
    /// Event.current.mousePosition is in GUI coordinates with the origin at the top left, so the y
    /// value needs no flipping. OnGUI can run more than once per frame, so the cursor is drawn on
    /// each call.
    /// </summary>
    void OnGUI()
    {
        GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX/8, Event.current.mousePosition.y- cursorSizeY/8, cursorSizeX, cursorSizeY), myCursor);
    }
}
