/*
 * Runs the in-game developer console, a singleton canvas that persists across scenes. It wires its
 * buttons, prefabs and log area from named children, then registers the built-in test classes.
 * Each test class becomes a named group with a title button and a hidden content page. Clicking a
 * title shows that page and hides the previous one. Test buttons read their argument from the
 * shared input box, and each log line is added at the top with a time and a color tag. The static
 * entry points do nothing until an instance exists.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using System;
using UnityEngine.SocialPlatforms;
using Random = UnityEngine.Random;

/// <summary>
///     开发者工具控制台逻辑
/// </summary>
public class GameConsole : MonoBehaviour
{
    /// <summary>
    /// Channels are divided by 255 to turn 8-bit values into Unity's 0–1 range, e.g. 154/255 is
    /// about 0.60.
    /// </summary>
    public static Color ColorGreen = new Color(23f / 255, 154f / 255, 0f / 255);
    public static Color ColorOringin = new Color(219f / 255, 96f / 255, 0f / 255);

    private static GameConsole currentInstance;
    private GameObject root;

    private Transform operateRoot;
    private Transform logRoot;

    private Transform operateTileRoot;
    private Transform operateContentRoot;

    private Transform prefabParent;
    public Button oprerateButtonPrefab { private set; get; } //操作环境预制体
    private Button titleButtonPrefab; //标题预制体
    private GameObject contetnPrefab; //内容预制体

    public Toggle closeAfterRunToggle;

    public static GameConsole instance
    {
        private set => currentInstance = value;
        get => currentInstance;
    }

    private bool isOpen = false;

    private readonly Dictionary<string, AGameConsoleOperateGroup> groups =
        new Dictionary<string, AGameConsoleOperateGroup>();

    private GameObject curContent = null;

    private InputField argInput;
    private Text logText;
    public Button closeButton;
    public GameConsoleFuncTip funcTip;

    private const string colorContent = @"<color={0}>{1}</color>";

    /// <summary>
    /// On the first call this returns the new clone, whose Awake sets instance and starts hidden. A
    /// later call flips visibility rather than forcing it open, so calling twice hides the panel
    /// again.
    /// </summary>
    public static GameObject Show()
    {
        if (instance == null)
        {
            return Instantiate(Resources.Load<GameObject>("Tests/GameConsole"));
        }
        else
        {
            instance.OnClickOpen();
            return instance.gameObject;
        }
    }

    private void AddClasses()
    {
        // Each class registers under its own titleName. The title clicked below is a fixed
        // literal, so if no class uses that name, no page is shown.
        AddTestClass<TestClassCommon>();
        AddTestClass<TestClassUI>();
        AddTestClass<TestClassFight>();
        AddTestClass<TestClassSdk>();
        AddTestClass<TestClassGuide>(); //新手引导
        
        OnClickTitle("通用");
    }


    # region  基础功能

    private void Awake()
    {
        // instance is overwritten on every Awake, so a second clone would become the static
        // target.
        instance = this;
        DontDestroyOnLoad(gameObject);
        Init();
    }


    private void Init()
    {
        var oldScale = GetComponent<CanvasScaler>();
        // The reference resolution follows orientation only at startup: a 1920x1080 screen is
        // wider than tall and gets 1280x720.
        if (Screen.height < Screen.width)
        {
            oldScale.referenceResolution = new Vector2(1280, 720);
        }
        else
        {
            oldScale.referenceResolution = new Vector2(720, 1280);
        }

        root = transform.Find("Root").gameObject;

        root.gameObject.AddComponent<GameConsoleRoot>();
        transform.Find("Open").GetComponent<Button>().onClick.AddListener(OnClickOpen);

        // This button destroys the whole console object, unlike Close(), which only hides the
        // root.
        transform.Find("Close").GetComponent<Button>().onClick.AddListener(() => { Destroy(transform.gameObject); });

        prefabParent = transform.Find("Prefabs");
        titleButtonPrefab = prefabParent.Find("ATitle").GetComponent<Button>();
        oprerateButtonPrefab = prefabParent.Find("ATest").GetComponent<Button>();

        operateRoot = root.transform.Find("Operate");
        operateTileRoot = operateRoot.Find("Title/ScrollView/Viewport/Content");
        operateContentRoot = operateRoot.Find("Contents");
        contetnPrefab = operateContentRoot.Find("AContent").gameObject;

        logRoot = root.transform.Find("Log");
        argInput = logRoot.Find("ArgInput").GetComponent<InputField>();
        logText = logRoot.Find("Log/Viewport/Content").GetComponent<Text>();
        // OnClickOpen's toggle relies on isOpen matching the root's active state, so both start
        // false together.
        isOpen = false;
        root.gameObject.SetActive(isOpen);

        root.transform.Find(@"BottomOperate/ClearLog").GetComponent<Button>().onClick.AddListener(ClearLog);

        closeAfterRunToggle = root.transform.Find("BottomOperate/CloseAfterRun").GetComponent<Toggle>();

        funcTip = root.transform.Find("Tip").gameObject.AddComponent<GameConsoleFuncTip>();

        // Registration must come last, since it needs the prefabs, roots and instance set above.
        AddClasses();
    }

    public void OnClickOpen()
    {
        isOpen = !isOpen;
        root.gameObject.SetActive(isOpen);
        transform.Find("Open").GetComponentInChildren<Text>().text = isOpen ? "隐藏" : "显示";
    }

    public void Close()
    {
        isOpen = false;
        root.gameObject.SetActive(isOpen);
    }

    #endregion

    #region 入口管理部分

    /// <param name="key">操作环境分组名</param>
    private AGameConsoleOperateGroup CreateAGroup(string key)
    {
        // A group is built the first time its key is used, so RemoveTest or RemoveTestGroup with
        // an unknown key also creates an empty group and title button.
        if (!groups.ContainsKey(key))
        {
            var group = Instantiate(contetnPrefab, operateContentRoot, false)
                .gameObject.AddComponent<AGameConsoleOperateGroup>();

            // The page is active while Init runs and is then hidden below, so a new group appears
            // only once its title is clicked.
            group.gameObject.SetActive(true);
            group.Init();
            groups.Add(key, group);
            var button = Instantiate(titleButtonPrefab, operateTileRoot, false);
            button.GetComponentInChildren<Text>().text = key;
            // The lambda captures this call's key, so each title button opens its own group.
            button.onClick.AddListener(() => { OnClickTitle(key); });
            group.gameObject.SetActive(false);
        }

        return groups[key];
    }

    public void OnClickTitle(string key)
    {
        // The previous page is hidden even when key is unknown, which leaves no page visible.
        if (curContent != null)
        {
            curContent.SetActive(false);
        }

        if (groups.ContainsKey(key))
        {
            groups[key].gameObject.SetActive(true);
            curContent = groups[key].gameObject;
        }
    }

    public string GetArgs()
    {
        return argInput.text;
    }
    /// <summary> 注册测试按钮 </summary>
    public static void AddTest(string groupKey, string key, Action<string> callback, Color color, string tip)
    {
        if (instance == null)
        {
            return;
        }
        instance.CreateAGroup(groupKey).AddOperate(key, callback, color, tip);
    }

    public static void RemoveTest(string groupKey,string key)
    {
        if (instance == null)
        {
            return;
        }
        instance.CreateAGroup(groupKey).RemoveOperate(key);
    }

    public static void RemoveTestGroup(string key)
    {
        if (instance == null)
        {
            return;
        }

        instance.CreateAGroup(key).Clear();
    }

    public static void AddTestClass<T>() where T : TestClassBase, new()
    {
        // The wrapper is not kept, so removal goes through RemoveTestClass rather than its
        // Dispose.
        var c = new ATestGroupClass<T>();
        c.Init();
    }

    public static void RemoveTestClass<T>() where T : TestClassBase, new()
    {
        // A fresh T is built only to read titleName, and then that group's buttons are destroyed;
        // the group page and its title button remain.
        RemoveTestGroup(new T().titleName);
    }

    # endregion

    #region 日志部分

    public static void AddLog(string content, string color = "#FFFFFF")
    {
        if (instance == null)
        {
            return;
        }

        // Example: AddLog("ok", "#00FF00") gives <color=#00FF00>time:ok</color> plus a newline,
        // put before the older text so the newest line is on top.
        var log = string.Format(colorContent, color, DateTime.Now.ToLongTimeString() + ":" + content) + "\n";
        instance.logText.text = log + instance.logText.text;
    }

    public static void ClearLog()

    {
        if (instance == null)
        {
            return;
        }

        instance.logText.text = "";
    }

    #endregion
}
