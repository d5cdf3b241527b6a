/*
 * Shows a frame rate counter on a GameObject that persists across scene loads and is created on
 * demand by Show. Update counts frames and recomputes the rate once per interval, and OnGUI draws
 * the last value on every GUI pass.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{

	public float updateInterval = 0.5f;
	private double lastInterval;
	private int frames = 0;
	private float fps;
	GUIStyle st = new GUIStyle();

	static FPS instance;
	public static void Show(bool show) {
         if (instance == null)
            instance = new GameObject("FPS").AddComponent<FPS>();
         instance.gameObject.SetActive(show);
    }

    void Awake ()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

	void Start()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
		st.fontSize = 50;

		st.fontSize = 50;
	}

	void OnGUI()
	{
		 GUILayout.Label("<color=#00ff00>    FPS:" + fps.ToString ("f0") + "</color>", st);
	}

    void Update ()
    {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;

        if (timeNow > lastInterval + updateInterval)
        {
            // Averages frames over the elapsed real time, e.g. 30 frames in 0.5 s gives 60.
            fps = (float)(frames / (timeNow - lastInterval));
            frames = 0;
            lastInterval = timeNow;
        }
    }
}
