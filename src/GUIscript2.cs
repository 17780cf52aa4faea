using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class GUIscript2 : MonoBehaviour {
	   
	private AsyncOperation async;
	public GameObject LoadingScreen;
	public GameObject LoadingScreen_ProgressBar;
	public Text LoadingScreen_Text;

	int loadProgress = 0;
	
	// What level is loaded
	private string whatLevelIsLoaded;
	private int loadedLevelID;
	
	// EndTimer2 script
	private EndTimer2 scriptEndTimer;
	
	// Components
	public TouchCameraC TouchCameraScript;
	public CameraRelativeControl _CRCGUI;
	public UnityAdsShowMeAd UnityAdsScript;

	// Cameras
	public GameObject ThirdPCamera;
	public GameObject Map2DCamera;
	public GameObject Map2DPointer;
	public GameObject MapRadar;
	public bool enableOrtoStartValue;
	public bool MapFunctionStop = false;
	
	// TotalScore transferred from GameMove.cs
	public int GetTotalScore = 0;
	public static int SumTotalScore;
	
	// is Maze last stand?
	private bool isMazeDead = false;
	
	// Index
	public int index;
	
	// Buttons
	public GameObject MenuOnScreenGUI;
	public GameObject mazeAnimations;
	public GameObject MuteButton;
	public GameObject UnMuteButton;
	// PopUp Menus
	public GameObject PopupMenu;
	public GameObject PopupMenu_MazeDead;
	public GameObject PopupMenu_Shop;
	public GameObject PopupMenu_Settings;
	public GameObject PopupMenu_Quit;
	public GameObject PopupMenu_Retry;
	public GameObject PopupMenu_MoreLives;
	public GameObject PopupMenu_Retry_Button;
	public GameObject PopupMenu_Weapons;
	public GameObject PopupMenu_LevelChoose;
	public GameObject PopupMenu_DailyReward;
	public GameObject PopupMenu_Return_Button;
	public GameObject PopupMenu_TooMuchGold;
	public GameObject PopupMenu_GPG;
	public GameObject PopupMenu_GPG_OFF;
	public GameObject PopupMenu_GPG_ACHV;
	public GameObject PopupMenu_GPG_LEAD;
	// GUIs
	public GameObject Gold_Indicator;
	public GameObject HeartNcounter;
	public GameObject MapOffButton;
	public GameObject MapButton;
	public GameObject OnScreenGUI;
	
	public CanvasGroup fadeCanvasGroup;
	public CanvasGroup fadeCanvasGroup_MazeDead;
	
	// Score Counter for Demo, displayed in DisplayCounter variable, accessed by scripts with logic.
	public static string displayRedGemPoints;
	public Text DisplayCounter;
	public Text TimerLivesCounter;
	public Text LivesCounter;
	public Text WarmUpTimerText;
	public Text TimerAds;
	public GameObject WarmUpTimerTextGameObject;
	// UnityAds Video for Retry
	public GameObject WatchVidAd;
	
	// Was in Shop bool, this is needed for returning from other windows back to shop
	private bool wasInWeaponShop = false;
	private bool wasInMainShop = false;
	
	// ~ Images:
	// Health bar
	public Image healthbar;
		public Sprite healthbar_0hit;
		public Sprite healthbar_1hit;
		public Sprite healthbar_2hit;
		public Sprite healthbar_3hit;
		public Sprite healthbar_4hit;
		public Sprite healthbar_5hit;
		public Sprite healthbar_6hit;
		public CanvasGroup healthbar_fadeout; 
	// Lives Meter
	public Image heart;
		public Sprite heart3;
		public Sprite heart2;
		public Sprite heart1;
		public Sprite heart0;
		public Sprite heart_death;		
	// Menu
		// Weapon Popup
		public GameObject weapon_gun_menu;
		public GameObject weapon_rifle_menu;
		public GameObject weapon_shotgun_menu;
		public GameObject weapon_minigun_menu;
		public GameObject weapon_howitzer_menu;
		// Shop Popup
		public GameObject shop_uniforms_menu;
		public GameObject shop_others_menu;
		public GameObject shop_gold_menu;
		public GameObject shop_newItem;
		public GameObject shop_button_uniform_green;
		public GameObject shop_button_uniform_city;
		public GameObject shop_button_uniform_desert;
		public GameObject shop_button_uniform_pink;
		public GameObject shop_text_uniform_green;
		public GameObject shop_text_uniform_city;
		public GameObject shop_text_uniform_desert;
		public GameObject shop_text_uniform_pink;
		public Image button_shop_uniform_default;
		public Image button_shop_uniform_green;
		public Image button_shop_uniform_city;
		public Image button_shop_uniform_desert;
		public Image button_shop_uniform_pink;
		public Image button_shop_gold;
		public Image button_shop_others;
		public Image button_shop_uniforms;
		// Settings Menu
		public Image button_settings_fastest;
		public Image button_settings_good;
		public Image button_settings_beautiful;
		// Ugrade Weapon Menu
		public Image button_weapon_gun;
		public Image button_weapon_rifle;
		public Image button_weapon_shotgun;
		public Image button_weapon_minigun;
		public Image button_weapon_howitzer;
		public Sprite button_weapon_selection_green;
		public Sprite button_weapon_selection_red;
		public Image button_shop_videoad;
		public Image button_shop_videoad_tv;
		public Image button_buy_weapon;
		public Sprite button_buy_play;
		public Sprite button_buy_10;
		public Sprite button_buy_150;
		public Sprite button_buy_250;
		public Sprite button_buy_350;
	
	// Weapon fire rate costs
	public int cost_rifle;
	public int cost_shotgun;
	public int cost_minigun;
	public int cost_rpg7;
	
	
	// Score come from GameMove.cs
	public static int score;
	
	// Lives counter
	private int livesNumber = 3;
	private string livesNumberString;
	
	// WarmUp Timer
	float WarmUpTimer = 0;
	private bool WarmUpTimerStart = false;
	private bool WarmUpSystem = false;
	float startTimeWarmUp;
	public string textTimeWarmUp;
		
	// Scripts
	public CameraFilterPack_Color_GrayScale CamF_grayscale;
	public countdownTimer25min _countdownTimer25min; // << Refers to Ads Button and Shop timer's
	public countdownTimerAds _countdownTimerAds; // << Refers to Ads Button and Shop timer's
	public menuSounds _menuSounds;
	
	public GPautentication _GPautenticationWeapons;
	
	
	//
	public static GUIscript2 Instance;
	
	// Terrain
	public Terrain terrainObj;
	
	void Awake() {
		Instance = this;
	}
	
	// Use this for initialization
	void Start () {
		whatLevelIsLoaded = Application.loadedLevelName;
		loadedLevelID = Application.loadedLevel;
		
		score = PlayerPrefs.GetInt("SaveTotalScore");
		if (PlayerPrefs.HasKey("LivesNumber")) {
			// Do Nothing
		} else {
			livesNumber = 3;
			PlayerPrefs.SetInt("LivesNumber", livesNumber);
		}
		livesNumber = PlayerPrefs.GetInt("LivesNumber");
		livesNumberString = livesNumber.ToString();
		HeartIndicator();
		
		GetTotalScore = SumTotalScore;
		
		// Score Counter
		displayRedGemPoints = string.Format("{0}", score);		
		
		
		// Start the game with muted sound?
		if(PlayerPrefs.HasKey("Mute")){
			MuteSound();
		}
		else{
			UnMuteSound();
		}
		Time.timeScale = 1;
		
		// For all of the quality levels if this is MainMenu ignored but if not then continue below
		if (loadedLevelID != 0) {
			if (PlayerPrefs.HasKey("Quality_Fastest")) {
				Terrain_Fastest();
			} else if (PlayerPrefs.HasKey("Quality_Good")) {
				Terrain_Good();
			} else if (PlayerPrefs.HasKey("Quality_Beautiful")) {
				Terrain_Beautiful();
			}else if (PlayerPrefs.HasKey("Quality_Good") == false) { // if there is nothing, then a default setting is stored
				PlayerPrefs.SetString("Quality_Good", "qg");
			}
			
			GetPricesInShop();
		} else {
			// Google IAP Item check connection
		if(GoogleIABListener.isOnItemDataReady)
		{
			GetPricesInShop();
		} // Google IAP ended
			
			// if not checked then show, for the first time only
			if (!PlayerPrefs.HasKey("CheckedNewsInShop")) {
				shop_newItem.SetActive(true);
			}
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		if (whatLevelIsLoaded != "menu") {
			LivesCounter.text = livesNumberString;
		}
		DisplayCounter.text = displayRedGemPoints;
		TimerLivesCounter.text = countdownTimer25min.livesTimer;
		TimerAds.text = countdownTimerAds.livesTimerAds;
		
		// Here's the code for the startup
		if (WarmUpSystem) {
			Time.timeScale = 0.0001f;
			WarmUpTimer += Time.timeScale * 200;
			float countdown = 3 - (WarmUpTimer % 60);
			textTimeWarmUp = string.Format("{0:0}",countdown);
			WarmUpTimerText.text = textTimeWarmUp;
			Time.timeScale = 0.0001f;
			if (countdown <= 1) {
				textTimeWarmUp = "FIGHT!";
				WarmUpTimerText.text = textTimeWarmUp;
				if (countdown <= 0.5f) {
					WarmUpSystem = false;
					Time.timeScale = 1;
					WarmUpTimerTextGameObject.SetActive(false);
					CamF_grayscale.enabled = false;
				}
			}
		}
		
		// Reset the warm up timer when not warming up
		if(!WarmUpSystem) {
			WarmUpTimer = 0;
		}
		
		// Android Return button
		if(Input.GetKeyUp(KeyCode.Escape)){
			Return_Android();
		}
	}
	
	public void Return_Android() {
		if(loadedLevelID != 0) {
				PopupMenu.SetActive(true);
				PauseGame();
		} else {
			WhereIam();
		}
	}
	
	// If player got 35.1k or more gold then he can't buy anything.
	public void CheckForHackGold () {
		if (score >= 35100) {
			PopupMenu_TooMuchGold.SetActive(true);
			MenuOnScreenGUI.SetActive(false);
			
			// GoogleAnalytics track popup
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("MazeWar - Too Much Gold");
			}
		}
	}
	
	// This is the level loader function.
	public IEnumerator LoadALevel (int index) {
		// Main Menu Loader
		if (index == 0) {
			async = Application.LoadLevelAsync(index);
			LoadingScreen.SetActive(true);
			LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
			LoadingScreen_ProgressBar.transform.localScale = new Vector3(loadProgress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			  // When done loading, you can switch to another level.
			while (!async.isDone) {
			    loadProgress = (int)(async.progress * 100);
				LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
				LoadingScreen_ProgressBar.transform.localScale = new Vector3(async.progress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			    yield return null;
			}
		}
		
		// Level Tutorial
		if (index == 1) {
			async = Application.LoadLevelAsync(index);
			LoadingScreen.SetActive(true);
			LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
			LoadingScreen_ProgressBar.transform.localScale = new Vector3(loadProgress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			  // When done loading, you can switch to another level.
			while (!async.isDone) {
			    loadProgress = (int)(async.progress * 100);
				LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
				LoadingScreen_ProgressBar.transform.localScale = new Vector3(async.progress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			    yield return null;
			}
		}
		
		// For Level 1 beat Tutorial
		if (index == 2) {
			async = Application.LoadLevelAsync(index);
			LoadingScreen.SetActive(true);
			LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
			LoadingScreen_ProgressBar.transform.localScale = new Vector3(loadProgress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			  // When done loading, you can switch to another level.
			while (!async.isDone) {
			    loadProgress = (int)(async.progress * 100);
				LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
				LoadingScreen_ProgressBar.transform.localScale = new Vector3(async.progress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			    yield return null;
			}
		}
		
		// Level 2
		if (index == 3 && PlayerPrefs.HasKey("0HScoreStringLevel1")) {
			async = Application.LoadLevelAsync(index);
			LoadingScreen.SetActive(true);
			LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
			LoadingScreen_ProgressBar.transform.localScale = new Vector3(loadProgress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			  // When done loading, you can switch to another level.
			while (!async.isDone) {
			    loadProgress = (int)(async.progress * 100);
				LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
				LoadingScreen_ProgressBar.transform.localScale = new Vector3(async.progress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			    yield return null;
			}
		}
		
		// Level 3
		if (index == 4 && PlayerPrefs.HasKey("0HScoreStringLevel2")) {
			async = Application.LoadLevelAsync(index);
			LoadingScreen.SetActive(true);
			LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
			LoadingScreen_ProgressBar.transform.localScale = new Vector3(loadProgress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			  // When done loading, you can switch to another level.
			while (!async.isDone) {
			    loadProgress = (int)(async.progress * 100);
				LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
				LoadingScreen_ProgressBar.transform.localScale = new Vector3(async.progress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			    yield return null;
			}
		}
		
		// Level 4
		if (index == 5 && PlayerPrefs.HasKey("0HScoreStringLevel3")) {
			async = Application.LoadLevelAsync(index);
			LoadingScreen.SetActive(true);
			LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
			LoadingScreen_ProgressBar.transform.localScale = new Vector3(loadProgress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			  // When done loading, you can switch to another level.
			while (!async.isDone) {
			    loadProgress = (int)(async.progress * 100);
				LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
				LoadingScreen_ProgressBar.transform.localScale = new Vector3(async.progress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			    yield return null;
			}
		}
		
		// Level 5
		if (index == 6 && PlayerPrefs.HasKey("0HScoreStringLevel4")) {
			async = Application.LoadLevelAsync(index);
			LoadingScreen.SetActive(true);
			LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
			LoadingScreen_ProgressBar.transform.localScale = new Vector3(loadProgress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			  // When done loading, you can switch to another level.
			while (!async.isDone) {
			    loadProgress = (int)(async.progress * 100);
				LoadingScreen_Text.text = "LOADING " + loadProgress + "%";
				LoadingScreen_ProgressBar.transform.localScale = new Vector3(async.progress,LoadingScreen_ProgressBar.transform.localScale.y,LoadingScreen_ProgressBar.transform.localScale.z);
			    yield return null;
			}
		}
	}
	
	// Functions :
			// On / Off Mute
	public void MuteSound(){
		if (whatLevelIsLoaded == "menu") {
			MuteButton.SetActive(false);
			UnMuteButton.SetActive(true);
		}
		
		PlayerPrefs.SetString("Mute", "Muting");
		AudioListener.volume = 0f;
	}
	
	public void UnMuteSound(){
		if (whatLevelIsLoaded == "menu") {
			MuteButton.SetActive(true);
			UnMuteButton.SetActive(false);
		}
		
		PlayerPrefs.DeleteKey("Mute");
		AudioListener.volume = 1f;
	}
	// Map On
	public void MapFunction() {
		ThirdPCamera.SetActive(false);
		Map2DCamera.SetActive(true);
		Map2DPointer.SetActive(true);
		MapRadar.SetActive(true);
		enableOrtoStartValue = true;
		MapFunctionStop = true;
		OnScreenGUI.SetActive(false);
	}
	// Map Off
	public void MapFunctionOff() {
		ThirdPCamera.SetActive(true);
		Map2DCamera.SetActive(false);
		Map2DPointer.SetActive(false);
		MapRadar.SetActive(false);
		OnScreenGUI.SetActive(true);
		MapFunctionStop = false;		
		if(enableOrtoStartValue){
			TouchCameraScript.cam.orthographicSize = TouchCameraScript.ortoStartValue;
		}
	}
	
	// Audio
	public void Audio_Menu_Tick () {
		_menuSounds.Audio_Button_Tick();
	}
	
	public void Audio_Menu_Purchase() {
		_menuSounds.Audio_Purchased();
	}
	
	// Weapon Menu:
	public void WeaponMenu () {
	}
	// Shop Others
	public void Shop_Others () {	
		PlayerPrefs.SetString("Shop_Others", "shot");
		PlayerPrefs.DeleteKey ("Shop_Gold");
		PlayerPrefs.DeleteKey ("Shop_Uniforms");
		shop_others_menu.SetActive(true);
		shop_gold_menu.SetActive(false);		
		shop_uniforms_menu.SetActive(false);		
		Shop_Others_Button();
		
		Audio_Menu_Tick();
	}
	public void Shop_Others_Button () {
		button_shop_others.sprite = button_weapon_selection_red;
		button_shop_gold.sprite = button_weapon_selection_green;
		button_shop_uniforms.sprite = button_weapon_selection_green;
	}		
	
	// Shop Gold
	public void Shop_Gold () {	
		PlayerPrefs.SetString("Shop_Gold", "shgo");
		PlayerPrefs.DeleteKey ("Shop_Others");
		PlayerPrefs.DeleteKey ("Shop_Uniforms");
		shop_others_menu.SetActive(false);		
		shop_gold_menu.SetActive(true);		
		shop_uniforms_menu.SetActive(false);		
		Shop_Gold_Button();
		
		Audio_Menu_Tick();
	}
	public void Shop_Gold_Button () {
		button_shop_others.sprite = button_weapon_selection_green;
		button_shop_uniforms.sprite = button_weapon_selection_green;
		button_shop_gold.sprite = button_weapon_selection_red;
	}
	
	// Shop Uniforms
	public void Shop_Uniforms () {	
		PlayerPrefs.SetString("Shop_Uniforms", "shun");
		PlayerPrefs.DeleteKey ("Shop_Gold");
		PlayerPrefs.DeleteKey ("Shop_Others");
		shop_uniforms_menu.SetActive(true);		
		shop_others_menu.SetActive(false);		
		shop_gold_menu.SetActive(false);		
		Shop_Uniforms_Button();
		
		Audio_Menu_Tick();
	}
	public void Shop_Uniforms_Button () {
		button_shop_uniforms.sprite = button_weapon_selection_red;
		button_shop_others.sprite = button_weapon_selection_green;
		button_shop_gold.sprite = button_weapon_selection_green;
		Shop_Uniform_Button_Highlighter();
	}
	public void Shop_Uniform_Button_Highlighter () {
		Shop_Uniform_Button_Check_Unlocked();
		
		// Default camo
		if (PlayerPrefs.HasKey("Default_Camo_Instantiate")) {
			button_shop_uniform_green.sprite = button_weapon_selection_green;
			button_shop_uniform_default.sprite = button_weapon_selection_red;
			button_shop_uniform_city.sprite = button_weapon_selection_green;
			button_shop_uniform_desert.sprite = button_weapon_selection_green;
			button_shop_uniform_pink.sprite = button_weapon_selection_green;
		}// Green camo
		else if (PlayerPrefs.HasKey ("Green_Camo_Instantiate")) {
			shop_button_uniform_green.SetActive(true);
			shop_text_uniform_green.SetActive(false);
			button_shop_uniform_green.sprite = button_weapon_selection_red;
			button_shop_uniform_default.sprite = button_weapon_selection_green;
			button_shop_uniform_city.sprite = button_weapon_selection_green;
			button_shop_uniform_desert.sprite = button_weapon_selection_green;
			button_shop_uniform_pink.sprite = button_weapon_selection_green;
		}// City camo
		else if (PlayerPrefs.HasKey ("City_Camo_Instantiate")) {
			shop_button_uniform_city.SetActive(true);
			shop_text_uniform_city.SetActive(false);
			button_shop_uniform_green.sprite = button_weapon_selection_green;
			button_shop_uniform_default.sprite = button_weapon_selection_green;
			button_shop_uniform_city.sprite = button_weapon_selection_red;
			button_shop_uniform_desert.sprite = button_weapon_selection_green;
			button_shop_uniform_pink.sprite = button_weapon_selection_green;
		}// Desert camo
		else if (PlayerPrefs.HasKey ("Desert_Camo_Instantiate")) {
			shop_button_uniform_desert.SetActive(true);
			shop_text_uniform_desert.SetActive(false);
			button_shop_uniform_green.sprite = button_weapon_selection_green;
			button_shop_uniform_default.sprite = button_weapon_selection_green;
			button_shop_uniform_city.sprite = button_weapon_selection_green;
			button_shop_uniform_desert.sprite = button_weapon_selection_red;
			button_shop_uniform_pink.sprite = button_weapon_selection_green;
		}// Pink camo
		else if (PlayerPrefs.HasKey ("Pink_Camo_Instantiate")) {
			shop_button_uniform_pink.SetActive(true);
			shop_text_uniform_pink.SetActive(false);
			button_shop_uniform_green.sprite = button_weapon_selection_green;
			button_shop_uniform_default.sprite = button_weapon_selection_green;
			button_shop_uniform_city.sprite = button_weapon_selection_green;
			button_shop_uniform_desert.sprite = button_weapon_selection_green;
			button_shop_uniform_pink.sprite = button_weapon_selection_red;
		} else {
			// do nothing
		}
	}
	public void Shop_Uniform_Button_Check_Unlocked () {
		if (PlayerPrefs.HasKey("Green_Camo_Purchased")) {
			shop_button_uniform_green.SetActive(true);
			shop_text_uniform_green.SetActive(false);
		}
		if (PlayerPrefs.HasKey("City_Camo_Purchased")) {
			shop_button_uniform_city.SetActive(true);
			shop_text_uniform_city.SetActive(false);
		}
		if (PlayerPrefs.HasKey("Desert_Camo_Purchased")) {
			shop_button_uniform_desert.SetActive(true);
			shop_text_uniform_desert.SetActive(false);
		}
		if (PlayerPrefs.HasKey("Pink_Camo_Purchased")) {
			shop_button_uniform_pink.SetActive(true);
			shop_text_uniform_pink.SetActive(false);
		}
	}
	
	public void Uniform_Default_Camo_Button () {
		PlayerPrefs.SetString("Default_Camo_Instantiate", "gi");
		PlayerPrefs.DeleteKey ("City_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Desert_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Pink_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Green_Camo_Instantiate");
		Shop_Uniform_Button_Highlighter();
		
		// GoogleAnalytics track the choose
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Default Camo Choosed");
		}	
	}
	
	public void Uniform_Green_Camo_Button () {
		if (!PlayerPrefs.HasKey("Green_Camo_Purchased")) {
			UnityAdsScript.ShowUnityAds();
			UnityAdsScript.GreenCamoVidBool();
		} else {
			button_shop_uniform_green.sprite = button_weapon_selection_red;
			button_shop_uniform_default.sprite = button_weapon_selection_green;
			button_shop_uniform_city.sprite = button_weapon_selection_green;
			button_shop_uniform_desert.sprite = button_weapon_selection_green;
			button_shop_uniform_pink.sprite = button_weapon_selection_green;
			PlayerPrefs.SetString("Green_Camo_Instantiate", "gi");
			PlayerPrefs.DeleteKey ("City_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("Desert_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("Pink_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("Default_Camo_Instantiate");
			
			// GoogleAnalytics track the choose
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Green Camo Choosed");
			}
		}
	}
	
	public void WatchedVideoAd_GreenCamo () {
		shop_button_uniform_green.SetActive(true);
		shop_text_uniform_green.SetActive(false);
		PlayerPrefs.SetString("Green_Camo_Purchased", "gca");
		PlayerPrefs.SetString("Green_Camo_Instantiate", "gi");
		PlayerPrefs.DeleteKey ("City_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Desert_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Pink_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Default_Camo_Instantiate");
		Shop_Uniform_Button_Highlighter();
		
		// GoogleAnalytics track the purchase
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Green Camo Purchased");
		}
	}
	
	public void Uniform_City_Camo_Button () {
		if (!PlayerPrefs.HasKey("City_Camo_Purchased")) {
			UnityAdsScript.ShowUnityAds();
			UnityAdsScript.CityCamoVidBool();
		} else {
			button_shop_uniform_green.sprite = button_weapon_selection_green;
			button_shop_uniform_default.sprite = button_weapon_selection_green;
			button_shop_uniform_city.sprite = button_weapon_selection_red;
			button_shop_uniform_desert.sprite = button_weapon_selection_green;
			button_shop_uniform_pink.sprite = button_weapon_selection_green;
			PlayerPrefs.SetString("City_Camo_Purchased", "cca");
			PlayerPrefs.SetString("City_Camo_Instantiate", "ci");
			PlayerPrefs.DeleteKey ("Green_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("Desert_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("Pink_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("Default_Camo_Instantiate");
			
			// GoogleAnalytics track the choose
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("MazeWar - Shop City Camo Choosed");
			}
		}
	}
	
	public void WatchedVideoAd_CityCamo () {
		shop_button_uniform_city.SetActive(true);
		shop_text_uniform_city.SetActive(false);
		PlayerPrefs.SetString("City_Camo_Purchased", "gca");
		PlayerPrefs.SetString("City_Camo_Instantiate", "gi");
		PlayerPrefs.DeleteKey ("Green_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Desert_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Pink_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Default_Camo_Instantiate");
		Shop_Uniform_Button_Highlighter();
		
		// GoogleAnalytics track the purchase
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop City Camo Purchased");
		}
	}
	
	public void Uniform_Desert_Camo_Button () {
		if (!PlayerPrefs.HasKey("Desert_Camo_Purchased")) {
			UnityAdsScript.ShowUnityAds();
			UnityAdsScript.DesertCamoVidBool();
		} else {
			button_shop_uniform_green.sprite = button_weapon_selection_green;
			button_shop_uniform_default.sprite = button_weapon_selection_green;
			button_shop_uniform_city.sprite = button_weapon_selection_green;
			button_shop_uniform_desert.sprite = button_weapon_selection_red;
			button_shop_uniform_pink.sprite = button_weapon_selection_green;
			PlayerPrefs.SetString("Desert_Camo_Purchased", "ddca");
			PlayerPrefs.SetString("Desert_Camo_Instantiate", "ddi");
			PlayerPrefs.DeleteKey ("Green_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("City_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("Pink_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("Default_Camo_Instantiate");
			
			// GoogleAnalytics track the choose
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Desert Camo Choosed");
			}
		}
	}
	
	public void WatchedVideoAd_DesertCamo () {
		shop_button_uniform_desert.SetActive(true);
		shop_text_uniform_desert.SetActive(false);
		PlayerPrefs.SetString("Desert_Camo_Purchased", "ddca");
		PlayerPrefs.SetString("Desert_Camo_Instantiate", "ddi");
		PlayerPrefs.DeleteKey ("Green_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("City_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Pink_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Default_Camo_Instantiate");
		Shop_Uniform_Button_Highlighter();
		
		// GoogleAnalytics track the purchase
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Desert Camo Purchased");
		}
	}
	
	public void Uniform_Pink_Camo_Button () {
		if (!PlayerPrefs.HasKey("Pink_Camo_Purchased")) {
			UnityAdsScript.ShowUnityAds();
			UnityAdsScript.PinkCamoVidBool();
		} else {
			button_shop_uniform_green.sprite = button_weapon_selection_green;
			button_shop_uniform_default.sprite = button_weapon_selection_green;
			button_shop_uniform_city.sprite = button_weapon_selection_green;
			button_shop_uniform_desert.sprite = button_weapon_selection_green;
			button_shop_uniform_pink.sprite = button_weapon_selection_red;
			PlayerPrefs.SetString("Pink_Camo_Purchased", "pica");
			PlayerPrefs.SetString("Pink_Camo_Instantiate", "pii");
			PlayerPrefs.DeleteKey ("Green_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("City_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("Desert_Camo_Instantiate");
			PlayerPrefs.DeleteKey ("Default_Camo_Instantiate");
			
			// GoogleAnalytics track the choose
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Pink Camo Choosed");
			}
		}
	}
	
	public void WatchedVideoAd_PinkCamo () {
		shop_button_uniform_pink.SetActive(true);
		shop_text_uniform_pink.SetActive(false);
		PlayerPrefs.SetString("Pink_Camo_Purchased", "pica");
		PlayerPrefs.SetString("Pink_Camo_Instantiate", "pii");
		PlayerPrefs.DeleteKey ("Green_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("City_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Desert_Camo_Instantiate");
		PlayerPrefs.DeleteKey ("Default_Camo_Instantiate");
		Shop_Uniform_Button_Highlighter();
		
		// GoogleAnalytics track the purchase
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Pink Camo Purchased");
		}
	}
	
	public void Shop_Button_NewItem () {
		PlayerPrefs.SetString("CheckedNewsInShop", "cnis");
		Destroy (shop_newItem);
	}
	
	// Weapon Gun
	public void Weapon_Gun () {
		PlayerPrefs.SetString("Weapon_Gun", "wg");
		PlayerPrefs.DeleteKey ("Weapon_Rifle");
		PlayerPrefs.DeleteKey ("Weapon_Shotgun");
		PlayerPrefs.DeleteKey ("Weapon_Minigun");
		PlayerPrefs.DeleteKey ("Weapon_Howitzer");

		weapon_gun_menu.SetActive(true);		
		weapon_rifle_menu.SetActive(false);		
		weapon_shotgun_menu.SetActive(false);		
		weapon_minigun_menu.SetActive(false);		
		weapon_howitzer_menu.SetActive(false);		
		Weapon_Gun_Button();
		
		Audio_Menu_Tick();
	}
	public void Weapon_Gun_Button () {
		button_weapon_gun.sprite = button_weapon_selection_red;
		button_weapon_rifle.sprite = button_weapon_selection_green;
		button_weapon_shotgun.sprite = button_weapon_selection_green;
		button_weapon_minigun.sprite = button_weapon_selection_green;
		button_weapon_howitzer.sprite = button_weapon_selection_green;
		
			button_buy_weapon.sprite = button_buy_play;

	}
	
	public void Weapon_Gun_Buy () {
			Weapon_Button_Play_Selector();
	}
	
	// Weapon Rifle
	public void Weapon_Rifle () {				
		PlayerPrefs.SetString("Weapon_Rifle", "wr");
		PlayerPrefs.DeleteKey ("Weapon_Gun");
		PlayerPrefs.DeleteKey ("Weapon_Shotgun");
		PlayerPrefs.DeleteKey ("Weapon_Minigun");
		PlayerPrefs.DeleteKey ("Weapon_Howitzer");

		weapon_gun_menu.SetActive(false);		
		weapon_rifle_menu.SetActive(true);		
		weapon_shotgun_menu.SetActive(false);		
		weapon_minigun_menu.SetActive(false);		
		weapon_howitzer_menu.SetActive(false);		
		Weapon_Rifle_Button();
		
		Audio_Menu_Tick();
	}
	
	public void Weapon_Rifle_Button () {
		button_weapon_gun.sprite = button_weapon_selection_green;
		button_weapon_rifle.sprite = button_weapon_selection_red;
		button_weapon_shotgun.sprite = button_weapon_selection_green;
		button_weapon_minigun.sprite = button_weapon_selection_green;
		button_weapon_howitzer.sprite = button_weapon_selection_green;
		
		if (PlayerPrefs.HasKey("Weapon_Rifle_Purchased")) {
			button_buy_weapon.sprite = button_buy_play;
		} else {
			button_buy_weapon.sprite = button_buy_10;
		}
		
	}
	
	public void Weapon_Rifle_Buy () {
		if (!PlayerPrefs.HasKey("Weapon_Rifle_Purchased")) {
			UnityAdsScript.RifleBool();
			UnityAdsScript.ShowUnityAds();
		}
		else {
			Weapon_Button_Play_Selector();
		}
	}
	
	public void WatchedVideoAd_Rifle () {
		PlayerPrefs.SetString("Weapon_Rifle_Purchased", "wrp");
		_GPautenticationWeapons.Achievement_Rifle_Unlocked();
		button_buy_weapon.sprite = button_buy_play;
		
		// GoogleAnalytics track the purchase
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Buyed Rifle");
		}		
	}
	
	// Video Gold Ad
	// Button fadeout if countdown is running
	public void ColorFadeVideoAdGold () {
		button_shop_videoad.color = new Color(0.32f,0.32f,0.32f,1);
		button_shop_videoad_tv.color = new Color(0.32f,0.32f,0.32f,1);
	}
	// Button fadein
	public void RestoreVideoAdGold () {
		button_shop_videoad.color = new Color(1,1,1,1);
		button_shop_videoad_tv.color = new Color(1,1,1,1);
	}
	// Start countdown
	public void Button_WatchVideoGold () {
		if (!_countdownTimerAds.startCAds) {
			UnityAdsScript.GoldVidBool();
			UnityAdsScript.ShowUnityAds();
		}
	}
	public void WatchedVideoAd_Gold () {
		UpdateScoreGoldAds_static();
		ColorFadeVideoAdGold();
		if (isMazeDead) {
			Time.timeScale = 0.0001f;
		}
		
		if(!PlayerPrefs.HasKey("AdsTimer"))
		{
			_countdownTimerAds.StartCounter();
		}
		else
		{
			_countdownTimerAds.ReadCounter();
		}
		
		// GoogleAnalytics track the shop video ad
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop VideoGold");
		}
	}
	
	// Keeps the game paused after a Google IAP while the Maze is dead
	public void KeepPauseGoogleIAPfix () {
		if (whatLevelIsLoaded != "menu") {
			if (isMazeDead) {
				Time.timeScale = 0;
			}
		}
	}
	
	// Weapon Shotgun
	public void Weapon_Shotgun () {				
		PlayerPrefs.SetString("Weapon_Shotgun", "ws");
		PlayerPrefs.DeleteKey ("Weapon_Gun");
		PlayerPrefs.DeleteKey ("Weapon_Rifle");
		PlayerPrefs.DeleteKey ("Weapon_Minigun");
		PlayerPrefs.DeleteKey ("Weapon_Howitzer");

		weapon_gun_menu.SetActive(false);		
		weapon_rifle_menu.SetActive(false);		
		weapon_shotgun_menu.SetActive(true);		
		weapon_minigun_menu.SetActive(false);		
		weapon_howitzer_menu.SetActive(false);		
		Weapon_Shotgun_Button();
		
		Audio_Menu_Tick();
	}

	public void Weapon_Shotgun_Button () {
		button_weapon_gun.sprite = button_weapon_selection_green;
		button_weapon_rifle.sprite = button_weapon_selection_green;
		button_weapon_shotgun.sprite = button_weapon_selection_red;
		button_weapon_minigun.sprite = button_weapon_selection_green;
		button_weapon_howitzer.sprite = button_weapon_selection_green;
		
		if (PlayerPrefs.HasKey("Weapon_Shotgun_Purchased")) {
			button_buy_weapon.sprite = button_buy_play;
		} else {
			button_buy_weapon.sprite = button_buy_150;
		}
		
	}

	
	public void Weapon_Shotgun_Buy () {
		if (!PlayerPrefs.HasKey("Weapon_Shotgun_Purchased")) {
			if (score >= cost_shotgun) {
				Audio_Menu_Purchase();
				
				PlayerPrefs.SetString("Weapon_Shotgun_Purchased", "wsp");
				_GPautenticationWeapons.Achievement_Shotgun_Unlocked();
				button_buy_weapon.sprite = button_buy_play;
				SubtractScore(cost_shotgun);
				
				// GoogleAnalytics track the purchase
				if (GoogleAnalytics.instance) {
					GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Buyed Shotgun");
				}
			} else {
				PopupMenu_Weapons.SetActive(false);
				PopupMenu_Shop.SetActive(true);
				setShopTween();
				ImInShop();
				wasInWeaponShop = true;
			}
		}
		else {
			Weapon_Button_Play_Selector();
		}
	}
	
	// Weapon MiniGun
	public void Weapon_Minigun () {				
		PlayerPrefs.SetString("Weapon_Minigun", "wm");
		PlayerPrefs.DeleteKey ("Weapon_Gun");
		PlayerPrefs.DeleteKey ("Weapon_Rifle");
		PlayerPrefs.DeleteKey ("Weapon_Shotgun");
		PlayerPrefs.DeleteKey ("Weapon_Howitzer");
		
		weapon_gun_menu.SetActive(false);		
		weapon_rifle_menu.SetActive(false);		
		weapon_shotgun_menu.SetActive(false);		
		weapon_minigun_menu.SetActive(true);		
		weapon_howitzer_menu.SetActive(false);		
		Weapon_Minigun_Button();
		
		Audio_Menu_Tick();
	}
	public void Weapon_Minigun_Button () {
		button_weapon_gun.sprite = button_weapon_selection_green;
		button_weapon_rifle.sprite = button_weapon_selection_green;
		button_weapon_shotgun.sprite = button_weapon_selection_green;
		button_weapon_minigun.sprite = button_weapon_selection_red;
		button_weapon_howitzer.sprite = button_weapon_selection_green;
		
		if (PlayerPrefs.HasKey("Weapon_Minigun_Purchased")) {
			button_buy_weapon.sprite = button_buy_play;
		} else {
			button_buy_weapon.sprite = button_buy_250;
		}
	}
	public void Weapon_Minigun_Buy () {
		if (!PlayerPrefs.HasKey("Weapon_Minigun_Purchased")) {
			if (score >= cost_minigun) {
				Audio_Menu_Purchase();
				
				PlayerPrefs.SetString("Weapon_Minigun_Purchased", "wmp");
				_GPautenticationWeapons.Achievement_Minigun_Unlocked();
				button_buy_weapon.sprite = button_buy_play;
				SubtractScore(cost_minigun);

				// GoogleAnalytics track the purchase
				if (GoogleAnalytics.instance) {
					GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Buyed Minigun");
				}
			} else {
				PopupMenu_Weapons.SetActive(false);
				PopupMenu_Shop.SetActive(true);
				setShopTween();
				ImInShop();
				wasInWeaponShop = true;
			}
		}
		else {
			Weapon_Button_Play_Selector();
		}
	}
	
	// Weapon Howitzer
	public void Weapon_Howitzer () {				
		PlayerPrefs.SetString("Weapon_Howitzer", "wh");
		PlayerPrefs.DeleteKey ("Weapon_Gun");
		PlayerPrefs.DeleteKey ("Weapon_Rifle");
		PlayerPrefs.DeleteKey ("Weapon_Shotgun");
		PlayerPrefs.DeleteKey ("Weapon_Minigun");

		weapon_gun_menu.SetActive(false);		
		weapon_rifle_menu.SetActive(false);		
		weapon_shotgun_menu.SetActive(false);		
		weapon_minigun_menu.SetActive(false);		
		weapon_howitzer_menu.SetActive(true);		
		Weapon_Howitzer_Button();
		
		Audio_Menu_Tick();
	}
	public void Weapon_Howitzer_Button () {
		button_weapon_gun.sprite = button_weapon_selection_green;
		button_weapon_rifle.sprite = button_weapon_selection_green;
		button_weapon_shotgun.sprite = button_weapon_selection_green;
		button_weapon_minigun.sprite = button_weapon_selection_green;
		button_weapon_howitzer.sprite = button_weapon_selection_red;
		
		if (PlayerPrefs.HasKey("Weapon_Howitzer_Purchased")) {
			button_buy_weapon.sprite = button_buy_play;
		} else {
			button_buy_weapon.sprite = button_buy_350;
		}
	}
	public void Weapon_Howitzer_Buy () {
		if (!PlayerPrefs.HasKey("Weapon_Howitzer_Purchased")) {
			if (score >= cost_rpg7) {
				Audio_Menu_Purchase();
				
				PlayerPrefs.SetString("Weapon_Howitzer_Purchased", "whp");
				_GPautenticationWeapons.Achievement_Howitzer_Unlocked();
				button_buy_weapon.sprite = button_buy_play;
				SubtractScore(cost_rpg7);
				
				// GoogleAnalytics track the purchase
				if (GoogleAnalytics.instance) {
					GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Buyed RPG-7");
				}
			} else {
				PopupMenu_Weapons.SetActive(false);
				PopupMenu_Shop.SetActive(true);
				setShopTween();
				ImInShop();
				wasInWeaponShop = true;
			}
		}
		else {
			Weapon_Button_Play_Selector();
		}
	}
	
	// Weapon Select Only when Entering Menu
	public void Weapon_Button_Highlighter () {
		Weapon_Gun();
	}
	
	// Buy Weapon when clicked Upgrade
	public void Weapon_Button_Buy_Selector () {
		
		Audio_Menu_Tick();
		
		if (PlayerPrefs.HasKey("Weapon_Gun")) {
			Weapon_Gun_Buy();
		} else if (PlayerPrefs.HasKey("Weapon_Rifle")) {
			Weapon_Rifle_Buy();
		} else if (PlayerPrefs.HasKey("Weapon_Shotgun")) {
			Weapon_Shotgun_Buy();
		} else if (PlayerPrefs.HasKey("Weapon_Minigun")) {
			Weapon_Minigun_Buy();
		} else if (PlayerPrefs.HasKey("Weapon_Howitzer")) {
			Weapon_Howitzer_Buy();
		}
	}
	
	// Weapon Save function for Play Level Button:
	public void Weapon_Play_Saver () {
		if (PlayerPrefs.HasKey("Weapon_Gun")) {
			PlayerPrefs.SetString("Weapon_Gun_Play", "wegp");
			PlayerPrefs.DeleteKey ("Weapon_Rifle_Play");
			PlayerPrefs.DeleteKey ("Weapon_Shotgun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Minigun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Howitzer_Play");
		} else if (PlayerPrefs.HasKey("Weapon_Rifle")) {
			PlayerPrefs.SetString("Weapon_Rifle_Play", "werp");
			PlayerPrefs.DeleteKey ("Weapon_Gun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Shotgun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Minigun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Howitzer_Play");
		} else if (PlayerPrefs.HasKey("Weapon_Shotgun")) {
			PlayerPrefs.SetString("Weapon_Shotgun_Play", "wesp");
			PlayerPrefs.DeleteKey ("Weapon_Gun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Rifle_Play");
			PlayerPrefs.DeleteKey ("Weapon_Minigun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Howitzer_Play");
		} else if (PlayerPrefs.HasKey("Weapon_Minigun")) {
			PlayerPrefs.SetString("Weapon_Minigun_Play", "wemip");
			PlayerPrefs.DeleteKey ("Weapon_Gun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Rifle_Play");
			PlayerPrefs.DeleteKey ("Weapon_Shotgun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Howitzer_Play");
		} else if (PlayerPrefs.HasKey("Weapon_Howitzer")) {
			PlayerPrefs.SetString("Weapon_Howitzer_Play", "wehop");
			PlayerPrefs.DeleteKey ("Weapon_Gun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Rifle_Play");
			PlayerPrefs.DeleteKey ("Weapon_Shotgun_Play");
			PlayerPrefs.DeleteKey ("Weapon_Minigun_Play");
		}
	}
	
	// Play with the Selected Weapon
	public void Weapon_Button_Play_Selector () {
		setWeaponsDismiss();
		PopupMenu_LevelChoose.SetActive(true);
		setGoldBackgroundTweenDismiss();
		Weapon_Play_Saver();
		PopupMenu_Return_Button.SetActive(true);
		ImInChooseLevel();
	}
	
	// When close the Weapons Menu Shop with the X button. There's an option to enter menu from Weapons select level 
	// and you can close with X and you have to go back to LevelChoose instead of MainMenu
	public void Weapon_Close_Shop () {
		if (wasInWeaponShop) {
			Gold_Indicator.SetActive(true);
			WaitBeforeWeapons();
			setShopDismiss();
			wasInWeaponShop = false;
			Audio_Menu_Tick();
			ImInWeapons();
		}
		if (wasInMainShop) {
			setGoldBackgroundTweenDismiss();
			setShopDismiss();
			wasInMainShop = false;
			Audio_Menu_Tick();
			ImInMainMenu();
		}
		if (imInMoreLivesShop) {
			setShopDismiss();
			Audio_Menu_Tick();
			ImInMoreLives();
		}
	}
	
	private float speed = 2f;
	
	// Wait Before Tweening Menu from Weapons Shop
	void WaitBeforeWeapons () {
		StartCoroutine(WaitBeforeWeaponsTween());
	}
	IEnumerator WaitBeforeWeaponsTween () {
		yield return new WaitForSeconds(0.2f);

		PopupMenu_Weapons.SetActive(true);
	}
	
	// People may direct to shop without doing anything first too, so this is needed to return to wear are we
	public void wasInShop () {
		wasInMainShop = true;
	}
	
	// ~ Various Classes and Set to target
	public GUIEffects ShopPanel;
	public GameObject ShopPanelObject;
	public GUIEffects ShopContent;
	public GUIEffects WeaponsPanel;
	public GUIEffects WeaponsContent;
	public GUIEffects SettingsPanel;
	public GUIEffects SettingsContent;
	public GUIEffects AchvButton;
	public GUIEffects LeadButton;
	public GUIEffects GoldBackgroundTween;
	public GUIEffects menuButtonsTween;
	public GUIEffects MoreLivesPanel;
	public GameObject MoreLivesPanelObject;
	public GUIEffects MoreLivesContent;
	public GUIEffects HeartNcounterContent;
	public GameObject ButtonsContent;
	
	// Shop
	public void setShopTween () {
		ShopPanel.StartTween();
		ShopContent.StartTween();
	}
	
	public void setShopDismiss () {
		ShopPanel.DismissObjects();
		ShopContent.DismissObjects();
	}
	
	// Weapons
	public void setWeaponsDismiss () {
		WeaponsPanel.DismissObjects();
		WeaponsContent.DismissObjects();
	}
	
	// GPG
	public void setGPGDismiss () {
		AchvButton.DismissObjects();
		LeadButton.DismissObjects();
	}
	
	// Settings
	public void setSettingsDismiss () {
		SettingsPanel.DismissObjects();
		SettingsContent.DismissObjects();
	}
	
	// More Lives
	public void setMoreLivesTween () {
		MoreLivesPanel.StartTween();
		MoreLivesContent.StartTween();
	}
	
	public void setMoreLivesDismiss () {
		MoreLivesPanel.DismissObjects();
		MoreLivesContent.DismissObjects();
	}
	
	// HeartNCounter
	public void setHeartNcounterTween () {
		HeartNcounterContent.StartTween();
	}
	
	public void setHeartNcounterDismiss () {
		HeartNcounterContent.DismissObjects();
	}
	
	// Gold Background
	public void setGoldBackgroundTween () {
		GoldBackgroundTween.StartTween();
	}
	
	public void setGoldBackgroundTweenDismiss () {
		GoldBackgroundTween.DismissObjects();
	}
	
	// Menu
	public void setMenuTween () {
		menuButtonsTween.StartTween();
	}
	
	// Return to menu Button
	public void MenuReturnButton () {
		MenuOnScreenGUI.SetActive(true);
	}
	
	
	
	// Static Scoring:
	// Display Launcher
	public static void ScoreChanged () {
		displayRedGemPoints = string.Format("{0}", score);
		PlayerPrefs.SetInt("SaveTotalScore", score);
	}
	
	// Update points
	public static void UpdateScore() {
		score = score + 1; //Gold per item
		ScoreChanged();
	}
	public static void UpdateScoreHiddenGold() {
		score = score + 10;
		ScoreChanged();
	}
	public static void UpdateScoreEndGame() {
		score = score + 1000;
		ScoreChanged();
	}
	public static void UpdateScore50Gold() {
		score = score + 100;
		ScoreChanged();
	}
	public static void UpdateScore200Gold() {
		score = score + 350;
		ScoreChanged();
	}
	public static void UpdateScore500Gold() {
		score = score + 750;
		ScoreChanged();
	}
	public static void UpdateScore1000Gold() {
		score = score + 1500;
		ScoreChanged();
	}
	public static void UpdateScore2500Gold() {
		score = score + 3500;
		ScoreChanged();
	}
	public static void UpdateScore5000Gold() {
		score = score + 7000;
		ScoreChanged();
	}
	
	// Static score updater for Event Triggers
	// Score 100 Gold
	public void UpdateScore_50_static () {
		UpdateScore50Gold();
	}
	// Score 350 Gold
	public void UpdateScore_200_static () {
		UpdateScore200Gold();
	}
	// Score 750 Gold
	public void UpdateScore_500_static () {
		UpdateScore500Gold();
	}
	// Score 1500 Gold
	public void UpdateScore_1000_static () {
		UpdateScore1000Gold();
	}
	// Score 3500 Gold
	public void UpdateScore_2500_static () {
		UpdateScore2500Gold();
	}
	// Score 7000 Gold
	public void UpdateScore_5000_static () {
		UpdateScore5000Gold();
	}
	// UnityAds Freegold
	public void UpdateScoreDailyReward_5_static () {
		UpdateScoreDailyReward_5();
		
		// GoogleAnalytics track the service Reward 5 Gold
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Reward 5 Gold");
		}
	}
	public void UpdateScoreDailyReward_10_static () {
		UpdateScoreDailyReward_10();
		
		// GoogleAnalytics track the service Reward 10 Gold
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Reward 10 Gold");
		}
	}
	
	// UnityAds Videoad
	public void UpdateScoreGoldAds_static () {
		UpdateScoreGoldAds();
	}
	public static void UpdateScoreDailyReward_5() {
		score = score + 5;
		ScoreChanged ();
	}
	public static void UpdateScoreDailyReward_10() {
		score = score + 10;
		ScoreChanged ();
	}
	public static void UpdateScoreGoldAds() {
		score = score + 50;
		ScoreChanged ();
	}
	
	// Subtract bum points
	public static void SubtractScore(int subtractValue) {
		score = score - subtractValue;
		ScoreChanged();
	}		
	
	// Start a level
	public void Loadtestlevel (int levelID) {
		// No lives left: offer more lives
		if (PlayerPrefs.GetInt("LivesNumber") < 0) {
			PopupMenu_MoreLives.SetActive(true);
			Gold_Indicator.SetActive(true);
			setMoreLivesTween();
			setGoldBackgroundTween();
			ImInMoreLives();
			if(!PlayerPrefs.HasKey("25minTimer")) {
				_countdownTimer25min.StartCounter();
			} else {
				_countdownTimer25min.ReadCounter();
			}
		} else {
			StartCoroutine (LoadALevel(levelID));
		}
	}
	
	// Reset whole game :   ! ONLY FOR DEVELOPERS ! Developer function for testing unlocked content
	public void DeleteAll() {
		PlayerPrefs.DeleteAll();
	}
	
	// If I want Tutorial to come again
	public void Tutorial_DeletePrefs () {
		PlayerPrefs.DeleteKey ("Tutorial_Done");
	}
	
	// Settings
	// 		Fastest
	public void Settings_Fastest () {
		PlayerPrefs.SetString("Quality_Fastest", "qf");
		PlayerPrefs.DeleteKey ("Quality_Good");
		PlayerPrefs.DeleteKey ("Quality_Beautiful");
		QualitySettings.SetQualityLevel(0, true);
		button_settings_fastest.sprite = button_weapon_selection_red;
		button_settings_good.sprite = button_weapon_selection_green;
		button_settings_beautiful.sprite = button_weapon_selection_green;
		
		// GoogleAnalytics track the quality change
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Settings Fastest");
		}
	}
	
	// Terrain Fastest Settings
	public void Terrain_Fastest () {
		terrainObj.drawTreesAndFoliage = false;
		Terrain.activeTerrain.basemapDistance = 25;
	}
	
	// 		Good
	public void Settings_Good () {
		PlayerPrefs.SetString("Quality_Good", "qg");
		PlayerPrefs.DeleteKey ("Quality_Fastest");
		PlayerPrefs.DeleteKey ("Quality_Beautiful");
		QualitySettings.SetQualityLevel(3, true);
		button_settings_fastest.sprite = button_weapon_selection_green;
		button_settings_good.sprite = button_weapon_selection_red;
		button_settings_beautiful.sprite = button_weapon_selection_green;
		
		// GoogleAnalytics track the quality change
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Settings Good");
		}
	}
	
	// Terrain Good Settings
	public void Terrain_Good () {
		terrainObj.drawTreesAndFoliage = true;
		Terrain.activeTerrain.treeDistance = 40;
		Terrain.activeTerrain.detailObjectDistance = 16;
		Terrain.activeTerrain.treeBillboardDistance = 20;
		Terrain.activeTerrain.basemapDistance = 40;
	}
	
	// 		Beautiful
	public void Settings_Beautiful () {
		PlayerPrefs.SetString("Quality_Beautiful", "qb");
		PlayerPrefs.DeleteKey ("Quality_Fastest");
		PlayerPrefs.DeleteKey ("Quality_Good");
		QualitySettings.SetQualityLevel(5, true);
		button_settings_fastest.sprite = button_weapon_selection_green;
		button_settings_good.sprite = button_weapon_selection_green;
		button_settings_beautiful.sprite = button_weapon_selection_red;
		
		// GoogleAnalytics track the quality change
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Settings Beautiful");
		}
	}
	
	// Terrain Beautiful Settings
	public void Terrain_Beautiful () {
		terrainObj.drawTreesAndFoliage = true;
		Terrain.activeTerrain.treeDistance = 2000;
		Terrain.activeTerrain.detailObjectDistance = 250;
		Terrain.activeTerrain.treeBillboardDistance = 200;
		Terrain.activeTerrain.basemapDistance = 100;
	}
	
	// Selector
	public void Settings_Button_Selector () {
		if (PlayerPrefs.HasKey("Quality_Fastest")) {
			button_settings_fastest.sprite = button_weapon_selection_red;
			button_settings_good.sprite = button_weapon_selection_green;
			button_settings_beautiful.sprite = button_weapon_selection_green;
		} else if (PlayerPrefs.HasKey("Quality_Good")) {
			button_settings_fastest.sprite = button_weapon_selection_green;
			button_settings_good.sprite = button_weapon_selection_red;
			button_settings_beautiful.sprite = button_weapon_selection_green;
		} else if (PlayerPrefs.HasKey("Quality_Beautiful")) {
			button_settings_fastest.sprite = button_weapon_selection_green;
			button_settings_good.sprite = button_weapon_selection_green;
			button_settings_beautiful.sprite = button_weapon_selection_red;
		} else {
			button_settings_fastest.sprite = button_weapon_selection_green;
			button_settings_good.sprite = button_weapon_selection_red;
			button_settings_beautiful.sprite = button_weapon_selection_green;
		}
	}
	
	// Check Terrain settings on each level on Start
	public void Check_Terrain_Settings_Again () {
		if (PlayerPrefs.HasKey("Quality_Fastest")) {
			Terrain_Fastest();
		}
		if (PlayerPrefs.HasKey("Quality_Good")) {
			Terrain_Good();
		}
		if (PlayerPrefs.HasKey("Quality_Beautiful")) {
			Terrain_Beautiful();
		}
	}
	
	// Cutscene for Boss battle
	public void Change_BasemapQuality_BossCutscene () {
		Terrain.activeTerrain.basemapDistance = 150;
	}
	
	// Function for pause
	public void PauseGame () {
		StartCoroutine(AlphaChange(4));
		StartCoroutine(PauseAfterFadeIn());
		_CRCGUI.MoveStop();
	}
	
	// Function to Quit the game
	public void QuitGame () {
		Application.Quit();
		print("EXIT");
	}
	
	// Function for exit pause
	public void ExitPauseGame () {
		Time.timeScale = 1;
		StartCoroutine(AlphaChangeFadeOut(4));
		StartCoroutine(ClosePausePopupAfterFade());
	}
	
	// Function for return to menu
	public void GoToMainMenu () {
			StartCoroutine (LoadALevel(0));

	}
	
	// Function for retry button
	public void LoadTheSameLevel () {
		Application.LoadLevel(whatLevelIsLoaded);
	}
	// Pause once the fade in is done
	public IEnumerator PauseAfterFadeIn () {
		while (fadeCanvasGroup.alpha < 1 ) {
			yield return null;
		}
		
		if (fadeCanvasGroup.alpha >= 1) {
			Time.timeScale = 0;
		}
	}
	// Close the popup menus
	public IEnumerator ClosePausePopupAfterFade () {
		while (fadeCanvasGroup.alpha > 0 ) {
			yield return null;
		}
		
		if (fadeCanvasGroup.alpha <= 0) {
			PopupMenu.SetActive(false);
		}
	}
	// Fade in
	public IEnumerator AlphaChange (float speed) {
		
		while (fadeCanvasGroup.alpha < 1) {
			fadeCanvasGroup.alpha += speed * Time.deltaTime;
			yield return null;
		}
		
	}
	// Fade out
	public IEnumerator AlphaChangeFadeOut (float speed) {
		
		while (fadeCanvasGroup.alpha > 0) {
			fadeCanvasGroup.alpha -= speed * Time.deltaTime;
			yield return null;
		}
		
	}
	
	// Heart & Healthbar Indicator
	public void HeartIndicator () {
		if (whatLevelIsLoaded != "menu") {
			if (livesNumberString == "3") {
				heart.sprite = heart3;
			}
			if (livesNumberString == "2") {
				heart.sprite = heart2;
			}
			if (livesNumberString == "1") {
				heart.sprite = heart1;
			}
			if (livesNumberString == "0") {
				heart.sprite = heart0;
			}
			if (livesNumberString == "-1") {
				heart.sprite = heart_death;
			}
		}
	}
	
	public void Healthbar (float hitMazeNumber) {
		if (whatLevelIsLoaded != "menu") {
			if (hitMazeNumber == 0) {
				healthbar.sprite = healthbar_0hit;
			} else if (hitMazeNumber == 1) {
				healthbar.sprite = healthbar_1hit;
			} else if (hitMazeNumber == 2) {
				healthbar.sprite = healthbar_2hit;
			} else if (hitMazeNumber == 3) {
				healthbar.sprite = healthbar_3hit;
			} else if (hitMazeNumber == 4) {
				healthbar.sprite = healthbar_4hit;
			} else if (hitMazeNumber == 5) {
				healthbar.sprite = healthbar_5hit;
			} else if (hitMazeNumber >= 6) {
				healthbar.sprite = healthbar_6hit;
				// Lose a life
				StartCoroutine (MazeDead());
			}
		}
	}
	
	public void testMazeDead () {
		StartCoroutine (MazeDead());
	}
	
	public IEnumerator MazeDead () {
		Time.timeScale = 0.4f;
		int livesNumberSaved = PlayerPrefs.GetInt("LivesNumber");
		livesNumber = livesNumberSaved - 1;
		PlayerPrefs.SetInt("LivesNumber", livesNumber);
		livesNumberString = PlayerPrefs.GetInt("LivesNumber").ToString();
		HeartIndicator();
		mazeAnimations.SendMessage("Maze_Hit_Ground");
		CamF_grayscale.enabled = true;
		SumTotalScore = PlayerPrefs.GetInt("SaveTotalScore");
		
		yield return new WaitForSeconds(0.75f);
		
		if (PlayerPrefs.GetInt("LivesNumber") >= 0) {
			HeartNcounter.SetActive(true);
			PopupMenu_MazeDead.SetActive(true);
			setHeartNcounterTween();
		}
		
		GetMoreLives();
		
		Time.timeScale = 0;
		isMazeDead = true;
	}
	
	
	public void AddLiveAfterWait () {
		int livesNumberSaved = PlayerPrefs.GetInt("LivesNumber");
		livesNumber = livesNumberSaved + 4;
		PlayerPrefs.SetInt("LivesNumber", livesNumber);
		livesNumberString = livesNumber.ToString();
		HeartIndicator();
		
		PopupMenu_MoreLives.SetActive(false);
		
		if (whatLevelIsLoaded != "menu") {
			PopupMenu_MazeDead.SetActive(false);
			HeartNcounter.SetActive(false);
			Healthbar(0);
			mazeAnimations.SendMessage("Maze_Continue_After_Death");
			WarmUpBeforeContinue();
			isMazeDead = false;
		} else if (imInMoreLives) {
			setMoreLivesDismiss();
			setGoldBackgroundTweenDismiss();
		}
	}
	// When MazeDead 
	// The Continue Button (First Button)
	public void ContinueOrShopButton () {
		if (score >= 20) {
			PopupMenu_MazeDead.SetActive(false);
			HeartNcounter.SetActive(false);
			SubtractScore(20);
			Healthbar(0);
			mazeAnimations.SendMessage("Maze_Continue_After_Death");
			int livesNumberSaved = PlayerPrefs.GetInt("LivesNumber");
			livesNumber = livesNumberSaved + 1;
			PlayerPrefs.SetInt("LivesNumber", livesNumber);
			livesNumberString = PlayerPrefs.GetInt("LivesNumber").ToString();
			HeartIndicator();
			WarmUpBeforeContinue();
			isMazeDead = false;
			
			// GoogleAnalytics track the shop continue life
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Continue Life");
			}
		} else {
			PopupMenu_Shop.SetActive(true);
		}
	}
	
	// If lives are gone, then you can buy the lives
	// 20 for 1 life or 60 for great full 4 lives that should last for next level.
	public void RenewLife () {
		if(whatLevelIsLoaded != "menu"){			
			if (score >= 60) {
				SubtractScore(60);
				Healthbar(0);
				mazeAnimations.SendMessage("Maze_Continue_After_Death");
				
				int livesNumberSaved = PlayerPrefs.GetInt("LivesNumber");
				livesNumber = livesNumberSaved + 4;
				PlayerPrefs.SetInt("LivesNumber", livesNumber);
				
					_countdownTimer25min.startC = false;
					PlayerPrefs.DeleteKey("25minTimer");
				
				livesNumberString = livesNumber.ToString();
				HeartIndicator();
				
				PopupMenu_MoreLives.SetActive(false);
				PopupMenu_Retry.SetActive(false);
				HeartNcounter.SetActive(false);
				WarmUpBeforeContinue();
				isMazeDead = false;
				
				// GoogleAnalytics track the shop buy 4 lives
				if (GoogleAnalytics.instance) {
					GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Renew Life");
				}
			} else {
				PopupMenu_Shop.SetActive(true);
			}
		}
		else {
				if (score >= 60) {
				Audio_Menu_Purchase();
				SubtractScore(60);
				
				int livesNumberSaved = PlayerPrefs.GetInt("LivesNumber");
				livesNumber = livesNumberSaved + 4;
				PlayerPrefs.SetInt("LivesNumber", livesNumber);
				
					_countdownTimer25min.startC = false;
					PlayerPrefs.DeleteKey("25minTimer");
				
				HeartIndicator();
				livesNumberString = livesNumber.ToString();
				setMoreLivesDismiss();
				setGoldBackgroundTweenDismiss();
				
				// GoogleAnalytics track the shop buy 4 lives
				if (GoogleAnalytics.instance) {
					GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Renew Life");
				}
			
				} else {
					ImInMoreLivesShop();
					PopupMenu_Shop.SetActive(true);
					setShopTween();
				}
		}
	}
	
	// Watched Advertisement
	public void WatchedVideoAd () {
		if (whatLevelIsLoaded != "menu") {
			int livesNumberSaved = PlayerPrefs.GetInt("LivesNumber");
			livesNumber = livesNumberSaved + 1;
			PlayerPrefs.SetInt("LivesNumber", livesNumber);
			livesNumberString = livesNumber.ToString();
			HeartIndicator();
						
			_countdownTimer25min.startC = false;
			PlayerPrefs.DeleteKey("25minTimer");
			
			Healthbar(0);
			mazeAnimations.SendMessage("Maze_Continue_After_Death");
			if(PlayerPrefs.GetInt("LivesNumber") == 0){
			PopupMenu_MoreLives.SetActive(false);
			} else {
			PopupMenu_MazeDead.SetActive(false);
			}
			HeartNcounter.SetActive(false);
			WarmUpBeforeContinue();
			
			Destroy(WatchVidAd.gameObject);
			isMazeDead = false;
			
			// GoogleAnalytics track the shop video ad
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("MazeWar - Watched VideoAd");
			}
		} else {
			int livesNumberSaved = PlayerPrefs.GetInt("LivesNumber");
			livesNumber = livesNumberSaved + 1;
			PlayerPrefs.SetInt("LivesNumber", livesNumber);
			livesNumberString = livesNumber.ToString();
			HeartIndicator();
			
			_countdownTimer25min.startC = false;
			PlayerPrefs.DeleteKey("25minTimer");
			
			setMoreLivesDismiss();
			setGoldBackgroundTweenDismiss();
			
			Destroy(WatchVidAd.gameObject);
			
			// GoogleAnalytics track the shop video ad
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("MazeWar - Watched VideoAd");
			}
		}
	}
	
	// Watched Ad for daily reward +10 gold
	public void WatchedVideAd_Reward () {
		PopupMenu_DailyReward.SetActive(false);
		UpdateScoreDailyReward_10_static();
		Audio_Menu_Purchase();
		
		// GoogleAnalytics track the video ad reward
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Watched VideoAd Reward");
		}
	}
	
	// WarmUp Timer
	public void WarmUpBeforeContinue () {
		WarmUpSystem = true;
		WarmUpTimerTextGameObject.SetActive(true);
	}
	
	// Level failed retry
	public void LevelFailedRetry () {
		HeartNcounter.SetActive(false);
		PopupMenu_Shop.SetActive(false);
		PopupMenu_Retry.SetActive(true);
	}
	
	// Level failed no lives
	public void LevelFailedNoLives () {
		PopupMenu_MazeDead.SetActive(false);
		HeartNcounter.SetActive(false);
		PopupMenu_Shop.SetActive(false);
		PopupMenu_Retry.SetActive(true);
		PopupMenu_Retry_Button.SetActive(false);
	}
	
	// Load level again retry
	public void LevelFailedLoadAgainRetry () {
		Application.LoadLevel(whatLevelIsLoaded);
	}
	
	// More Lives Function
	public void GetMoreLives () {
		if (PlayerPrefs.GetInt("LivesNumber") < 0) {
			PopupMenu_MoreLives.SetActive(true);
			HeartNcounter.SetActive(true);
			if(!PlayerPrefs.HasKey("25minTimer")) {
				_countdownTimer25min.StartCounter();
			} else {
				_countdownTimer25min.ReadCounter();
			}
		}
	}
	
	// Exit from Shop Dead Button in the Shop menu when LivesNumber is < 0
	public void ExitFromShopDead () {
		PopupMenu_Shop.SetActive(false);
	}
	
	// Maze Dead Popup
	public IEnumerator MazeDead_OpenPopup () {
		while (fadeCanvasGroup_MazeDead.alpha < 1 ) {
			yield return null;
		}
		
		if (fadeCanvasGroup_MazeDead.alpha >= 1) {
			Time.timeScale = 0;
			PopupMenu_MazeDead.SetActive(true);
		}
	}
	
	public IEnumerator MazeDead_ClosePopup () {
		while (fadeCanvasGroup_MazeDead.alpha > 0 ) {
			yield return null;
		}
		
		if (fadeCanvasGroup_MazeDead.alpha <= 0) {
			PopupMenu_MazeDead.SetActive(false);
		}
	}
	// Maze Dead refreshed Popup code
	public IEnumerator MazeDead_AlphaFadeIn (float speed) {
		while (fadeCanvasGroup_MazeDead.alpha < 1) {
			fadeCanvasGroup_MazeDead.alpha += speed * Time.deltaTime;
			yield return null;
		}
	}
	public IEnumerator MazeDead_AlphaFadeOut (float speed) {
		while (fadeCanvasGroup_MazeDead.alpha > 0) {
			fadeCanvasGroup_MazeDead.alpha -= speed * Time.deltaTime;
			yield return null;
		}
	}
	
	
	
	// For developers, gives me cash
	// Give me cash (4000 golds)	
	public void GiveMeCash () {
			PlayerPrefs.SetInt("SaveTotalScore", 4000);
	}
	// Give me cash (36000 golds)
	public void GiveMeCash36000 () {
			PlayerPrefs.SetInt("SaveTotalScore", 36000);
	}
	// Return to 0 gold
	public void DeleteCash () {
		PlayerPrefs.DeleteKey("SaveTotalScore");
	}
	// Goes with all the levels
	public void SetLodBias500 () {
		QualitySettings.lodBias = 500;
	}
	// Back to default
	public void SetLodBias0 () {
		QualitySettings.lodBias = 0.5f;
	}
	public void TimeScale0 () {
		Time.timeScale = 0;
	}
	public void TimeScale1 () {
		Time.timeScale = 1;
	}
	public void UnlockLevels () {
		PlayerPrefs.SetString("0HScoreStringLevel0", string.Empty);
		PlayerPrefs.SetString("0HScoreStringLevel1", string.Empty);
		PlayerPrefs.SetString("0HScoreStringLevel2", string.Empty);
		PlayerPrefs.SetString("0HScoreStringLevel3", string.Empty);
		PlayerPrefs.SetString("0HScoreStringLevel4", string.Empty);
		PlayerPrefs.SetString("0HScoreStringLevel5", string.Empty);
	}
	public void MazePosVault_LVL5 () {
		PlayerPrefs.SetString("MazePos_Vault_LVL5", "mpv");
		PlayerPrefs.DeleteKey("MazePos_Begin_LVL5");
	}
	public void MazePosBeginning_LVL5 () {
		PlayerPrefs.SetString("MazePos_Begin_LVL5", "mpv");
		PlayerPrefs.DeleteKey("MazePos_Vault_LVL5");
	}
	
	// Choose level
	public Image ChooseLevel_Gray_Tut;
	public Image ChooseLevel_Gray_1;
	public Image ChooseLevel_Gray_2;
	public Image ChooseLevel_Gray_3;
	public Image ChooseLevel_Gray_4;
	public Image ChooseLevel_Gray_5;
	public Image ChooseLevel_Gray_V;
	public Sprite ChooseLevel_Red;
	public GameObject ChooseLevel_V_unhide;
    public void SetUnlockedLevels () {
		ChooseLevel_Gray_1.sprite = ChooseLevel_Red;
		if (PlayerPrefs.HasKey("0HScoreStringLevel1")) {
			ChooseLevel_Gray_2.sprite = ChooseLevel_Red;
		}
		if (PlayerPrefs.HasKey("0HScoreStringLevel2")) {
			ChooseLevel_Gray_3.sprite = ChooseLevel_Red;
		}
		if (PlayerPrefs.HasKey("0HScoreStringLevel3")) {
			ChooseLevel_Gray_4.sprite = ChooseLevel_Red;
		}
		if (PlayerPrefs.HasKey("0HScoreStringLevel4")) {
			ChooseLevel_Gray_5.sprite = ChooseLevel_Red;
		}
		if (PlayerPrefs.HasKey("0HScoreStringLevel5")) {
			ChooseLevel_V_unhide.SetActive(true);
			ChooseLevel_Gray_V.sprite = ChooseLevel_Red;
		}
	}
	
	// .:: Give me 10 gold for Like FB 
	public GameObject fb_icon;
	
	public void Give10ForLike () {
		if (!PlayerPrefs.HasKey("Give10ForFBlike")) {
			// open the Facebook page, then give the 10 golds
#if UNITY_ANDROID
			Application.OpenURL("fb://page/100000000000000");
			PlayerPrefs.SetString("Give10ForFBlike", "fblike");
			StartCoroutine(WaitWhileOpenFB());
#elif UNITY_IOS
			Application.OpenURL("fb://page/100000000000000");
			PlayerPrefs.SetString("Give10ForFBlike", "fblike");
			StartCoroutine(WaitWhileOpenFB());
#else
			Application.OpenURL("https://www.facebook.com/pages/Sample-Studio/100000000000000");
			PlayerPrefs.SetString("Give10ForFBlike", "fblike");
			StartCoroutine(WaitWhileOpenFB());
#endif
			
		}
	}
	IEnumerator WaitWhileOpenFB () {
		yield return new WaitForSeconds(2);
		UpdateScoreHiddenGold();
		Destroy(fb_icon);
		
		// GoogleAnalytics track the reward from FB
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop FB Like");
		}
	}
	// .:: In App Purchase

	public Text priceForGold_50;
	public Text priceForGold_50_currency;
	public Text priceForGold_200;
	public Text priceForGold_200_currency;
	public Text priceForGold_500;
	public Text priceForGold_500_currency;
	public Text priceForGold_1000;
	public Text priceForGold_1000_currency;
	public Text priceForGold_2500;
	public Text priceForGold_2500_currency;
	public Text priceForGold_5000;
	public Text priceForGold_5000_currency;
	public Text priceForAds;
	public Text priceForAds_currency;
	public Text priceForUnlockedLevels;
	public Text priceForUnlockedLevels_currency;
	
	private float priceForGold_50_float;
	private float priceForGold_200_float;
	private float priceForGold_500_float;
	private float priceForGold_1000_float;
	private float priceForGold_2500_float;
	private float priceForGold_5000_float;
	private float priceForAds_float;
	private float priceForUnlockedLevels_float;
	
	// Purchase 50 gold
	public void Purchase_50_gold () {
		GoogleIAB.Instance().Purchase("50_gold");
	}
	// Purchase 200 gold
	public void Purchase_200_gold () {
		GoogleIAB.Instance().Purchase("200_gold");
	}
	// Purchase 500 gold
	public void Purchase_500_gold () {
		GoogleIAB.Instance().Purchase("500_gold");
	}
	// Purchase 1000 gold
	public void Purchase_1000_gold () {
		GoogleIAB.Instance().Purchase("1000_gold");
	}
	// Purchase 2500 gold
	public void Purchase_2500_gold () {
		GoogleIAB.Instance().Purchase("2500_gold");
	}
	// Purchase 5000 gold
	public void Purchase_5000_gold () {
		GoogleIAB.Instance().Purchase("5000_gold");
	}
	// Purchase remove add
	public void Purchase_removeAds () {
		GoogleIAB.Instance().Purchase("ads_remove");
	}
	// Purchase unlocked levels
	public void Purchase_unlockLevels () {
		GoogleIAB.Instance().Purchase("unlock_levels");
	}
	// Get prices
	public void GetPricesInShop () {
		if(GoogleIABListener.isOnItemDataReady)
		{
			GoogleIABItem productInfo = GoogleIAB.Instance().GetItemInfo("50_gold");
			priceForGold_50_float = GoogleIAB.Instance().GetItemPrice("50_gold");
			priceForGold_50.text = priceForGold_50_float.ToString();
			priceForGold_50_currency.text = productInfo.currency;
			
			priceForGold_200_float = GoogleIAB.Instance().GetItemPrice("200_gold");
			priceForGold_200.text = priceForGold_200_float.ToString();
			priceForGold_200_currency.text = productInfo.currency;
			
			priceForGold_500_float = GoogleIAB.Instance().GetItemPrice("500_gold");
			priceForGold_500.text = priceForGold_500_float.ToString();
			priceForGold_500_currency.text = productInfo.currency;
			
			priceForGold_1000_float = GoogleIAB.Instance().GetItemPrice("1000_gold");
			priceForGold_1000.text = priceForGold_1000_float.ToString();
			priceForGold_1000_currency.text = productInfo.currency;
			
			priceForGold_2500_float = GoogleIAB.Instance().GetItemPrice("2500_gold");
			priceForGold_2500.text = priceForGold_2500_float.ToString();
			priceForGold_2500_currency.text = productInfo.currency;
			
			priceForGold_5000_float = GoogleIAB.Instance().GetItemPrice("5000_gold");
			priceForGold_5000.text = priceForGold_5000_float.ToString();
			priceForGold_5000_currency.text = productInfo.currency;
			
			if (loadedLevelID == 0) {
				priceForAds_float = GoogleIAB.Instance().GetItemPrice("ads_remove");
				priceForAds.text = priceForAds_float.ToString();
				priceForAds_currency.text = productInfo.currency;
				
				priceForUnlockedLevels_float = GoogleIAB.Instance().GetItemPrice("unlock_levels");
				priceForUnlockedLevels.text = priceForUnlockedLevels_float.ToString();
				priceForUnlockedLevels_currency.text = productInfo.currency;
			}
			
			DestroyNonconsumableObjects();
		}
	}
	
	// Consume noncosumable
	public void ConsumeNonConsumable () {
		GoogleIAB.Instance().Consume("ads_remove");
	}
	public void ConsumeNonConsumable_lvls () {
		GoogleIAB.Instance().Consume("unlock_levels");
	}
	
	// Destroy items if bought
	public GameObject removeAd_icon;
	public GameObject unlockLevels_icon;
	
	public void DestroyNonconsumableObjects () {
		if(PlayerPrefs.HasKey("Give10ForFBlike")) {
			Destroy(fb_icon);
		}
		if(PlayerPrefs.HasKey("adRem")){
			Destroy(removeAd_icon);
		}
		if(PlayerPrefs.HasKey("UnLev")){
			Destroy(unlockLevels_icon);
		}
	}

	
	// .:: Where am i?
	bool imInMainMenu = true;
	bool imInChooseLevel = false;
	bool imInShop = false;
	bool imInSettings = false;
	bool imInShopNoCash = false;
	bool imInGPG = false;
	bool imInWeapons = false;
	bool imInMoreLives = false;
	bool imInMoreLivesShop = false;
	
	public void WhereIam () {
		if (imInMainMenu) {
			// Shows the Exit popup in mainmenu
			PopupMenu_Quit.SetActive(true);
		} else if (imInChooseLevel) {
			imInChooseLevel = false;
			imInMainMenu = true;
			PopupMenu_LevelChoose.SetActive(false);
			PopupMenu_Return_Button.SetActive(false);
		} else if (imInShop) {
			Weapon_Close_Shop();
		} else if (imInSettings) {
			imInSettings = false;
			imInMainMenu = true;
			setSettingsDismiss();
		} else if (imInGPG) {
			imInGPG = false;
			imInMainMenu = true;
			PopupMenu_GPG.SetActive(true);
			PopupMenu_GPG_OFF.SetActive(false);
			setGPGDismiss();
		} else if (imInWeapons) {
			Weapon_Close_Shop();
			imInWeapons = false;
			imInMainMenu = true;
			setWeaponsDismiss();
			setGoldBackgroundTweenDismiss();
		} else if (imInMoreLives) {
			imInMoreLives = false;
			imInChooseLevel = true;
			setMoreLivesDismiss();
			setGoldBackgroundTweenDismiss();
		} else if (imInMoreLivesShop) {
			imInMoreLivesShop = false;
			imInMoreLives = true;
			setShopDismiss();
		}
	}
	
	public void ImInMainMenu () {
		imInMainMenu = true;
		imInChooseLevel = false;
		imInShop = false;
		imInSettings = false;
		imInShopNoCash = false;
		imInGPG = false;
		imInWeapons = false;
		imInMoreLives = false;
		imInMoreLivesShop = false;
	}
	
	public void ImInChooseLevel () {
		imInChooseLevel = true;
		imInShop = false;
		imInSettings = false;
		imInShopNoCash = false;
		imInGPG = false;
		imInMainMenu = false;
		imInWeapons = false;
		imInMoreLives = false;
		imInMoreLivesShop = false;
	}
	
	public void ImInShop () {
		imInChooseLevel = false;
		imInShop = true;
		imInSettings = false;
		imInShopNoCash = false;
		imInGPG = false;
		imInMainMenu = false;
		imInWeapons = false;
		imInMoreLives = false;
		imInMoreLivesShop = false;
		
		// GoogleAnalytics track the shop
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop");
		}
	}
	
	public void ImInSettings () {
		imInChooseLevel = false;
		imInShop = false;
		imInSettings = true;
		imInShopNoCash = false;
		imInGPG = false;
		imInMainMenu = false;
		imInWeapons = false;
		imInMoreLives = false;
		imInMoreLivesShop = false;
		
		// GoogleAnalytics track the settings
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Settings");
		}
	}
	
	public void ImInGPG () {
		imInChooseLevel = false;
		imInShop = false;
		imInSettings = false;
		imInShopNoCash = false;
		imInGPG = true;
		imInMainMenu = false;
		imInWeapons = false;
		imInMoreLives = false;
		imInMoreLivesShop = false;
	}
	
	public void ImInWeapons () {
		imInChooseLevel = false;
		imInShop = false;
		imInSettings = false;
		imInShopNoCash = false;
		imInGPG = false;
		imInMainMenu = false;
		imInWeapons = true;
		imInMoreLives = false;
		imInMoreLivesShop = false;
		
		// GoogleAnalytics track the weapons
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Weapons");
		}
	}
	
	public void ImInMoreLives () {
		imInMoreLives = true;
		imInChooseLevel = false;
		imInShop = false;
		imInSettings = false;
		imInShopNoCash = false;
		imInGPG = false;
		imInMainMenu = false;
		imInWeapons = false;
		imInMoreLivesShop = false;
		
		// GoogleAnalytics track the menu lives
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Menu More Lives");
		}
	}
	
	public void ImInMoreLivesShop () {
		imInMoreLivesShop = true;
		imInMoreLives = false;
		imInChooseLevel = false;
		imInShop = false;
		imInSettings = false;
		imInShopNoCash = false;
		imInGPG = false;
		imInMainMenu = false;
		imInWeapons = false;
		
		// GoogleAnalytics track the shop with menu more lives
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Menu More Lives Shop");
		}
	}
	
	public void CreditsGA () {
		// GoogleAnalytics track the credits
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Credits");
		}
	}
	
	public void OurGamesGA () {
		Application.OpenURL ("http://play.google.com/store/apps/dev?id=0000000000000000000");
		// GoogleAnalytics track our games
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Our Games");
		}
	}
	
	// Google Analytics for Level Dead Replay
	// Replay: 
	public void GA_Retry_LVL_tut () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Retry Level Tutorial");
		}
	}
	public void GA_Retry_LVL_1 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Retry Level 1");
		}
	}
	public void GA_Retry_LVL_2 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Retry Level 2");
		}
	}
	public void GA_Retry_LVL_3 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Retry Level 3");
		}
	}
	public void GA_Retry_LVL_4 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Retry Level 4");
		}
	}
	public void GA_Retry_LVL_5 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Retry Level 5");
		}
	}
	// No lives Refresh:
	public void GA_Refresh_LVL_1 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Refresh Level 1");
		}
	}
	public void GA_Refresh_LVL_2 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Refresh Level 2");
		}
	}
	public void GA_Refresh_LVL_3 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Refresh Level 3");
		}
	}
	public void GA_Refresh_LVL_4 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Refresh Level 4");
		}
	}
	public void GA_Refresh_LVL_5 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Refresh Level 5");
		}
	}
	// Shop 
	public void GA_Shop_LVL_tut () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Level Tutorial");
		}
	}
	public void GA_Shop_LVL_1 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Level 1");
		}
	}
	public void GA_Shop_LVL_2 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Level 2");
		}
	}
	public void GA_Shop_LVL_3 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Level 3");
		}
	}
	public void GA_Shop_LVL_4 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Level 4");
		}
	}
	public void GA_Shop_LVL_5 () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Level 5");
		}
	}
	
	// Shop Others 
	public void GA_Shop_Others () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Others");
		}
	}
	// Shop Uniforms 
	public void GA_Shop_Uniforms () {
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Shop Uniforms");
		}
	}
}
