/*
 * Drives the startup loading screen. Show instantiates it from Resources once, and Init looks up
 * its child widgets by path. Every frame, CheckProgress copies the hot-fix download handler's
 * state, progress and byte counts into those widgets. The loading panel stays hidden while
 * Main.hotFixManager is null. Hide destroys the instance and clears the static reference so Show
 * can create it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainStartView : MonoBehaviour {
	Transform loadingRoot;
	Image    progressBar;
	Text     downloadedText;
	Text     tipText;
	GameObject bg;
	GameObject logo;	
	GameObject top2;
	
	static MainStartView _instance;
	public static MainStartView instance {
		get { return _instance; }
		private set { _instance = value; }
	}

	void Awake () {
		instance = this;
	}

	// Use this for initialization
	void Start () {
		Init();
	}

	void Init(){
		loadingRoot = transform.Find("Loading");
		var progressBarRoot = loadingRoot.Find("ProgressBar");
		progressBar = progressBarRoot.FindImage("Bar");
		downloadedText = progressBarRoot.FindText("Downloaded");
		tipText = progressBarRoot.FindText("Tip");
		bg      = transform.Find("Bg").gameObject;
		logo    = transform.Find("Splash/Logo").gameObject;
		top2    = progressBarRoot.Find("Top2").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		CheckProgress();
	}

	void CheckProgress () {		
		if (Main.hotFixManager == null) {
			loadingRoot.gameObject.SetActive(false);
			return;
		}else {
			bg.gameObject.SetActive(true);
			loadingRoot.gameObject.SetActive(true);
		}
		var handler = Main.hotFixManager.handler;
		if (handler == null) {
			return;
		}
		// A total of zero hides the size text.
		if (handler.totalBytes == 0) {
			downloadedText.gameObject.SetActive(false);
		} else {
			downloadedText.gameObject.SetActive(true);
		}
		tipText.text = handler.state;
		var currentProgress = handler.GetProgressRate();
		progressBar.fillAmount = currentProgress;
		// Byte counts are shown in units of 1,000,000, e.g. 2500000 bytes reads 2.50M.
		var downloadedBytes = (handler.finishBytes * 1.0f / 1000000).ToString("n2");
		var totalBytes = (handler.totalBytes * 1.0f / 1000000).ToString("n2");
		downloadedText.text = string.Format("{0}M/{1}M", downloadedBytes, totalBytes);
		// The extra top element appears only once progress passes half.
		top2.gameObject.SetActive(currentProgress > 0.50f);
	}

	public static void ShowInitGo () {
	}

	public static void Hide () {
		if (instance != null) {
			Destroy(instance.gameObject);
			instance = null;
		}
	}

	public static void Show () {
		if (instance == null) {
			instance = Instantiate(Resources.Load<MainStartView>("StartView/StartView"));
		}
	}
}
