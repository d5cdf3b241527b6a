/*
 * A tab strip component. AddItem instantiates itemPrefab under the child named "Item" for each new
 * key. A click on a tab's button routes back into SetCurKey, which deselects the previous node,
 * selects the new one and raises OnKeyChanged with its key. Unknown keys leave the selection as it
 * is. Awake must run before AddItem, because that is when the item parent is found.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// json配置界面的切页组件
/// </summary>
public class XUITab : MonoBehaviour,IUIIndexProvider
{
    private XEvent<string> onKeyChanged = new XEvent<string>();
    /// <summary>
    /// 值发生变化
    /// </summary>
    public XEvent<string> OnKeyChanged
    {
        protected set
        {
            onKeyChanged = value;
        }
        get
        {
            return onKeyChanged;
        }
    }

    #region UI向导

    /// <summary>
    /// Tab页名称按钮
    /// </summary>
    private Dictionary<string, XUITabNode> nodes = new Dictionary<string, XUITabNode>();

   
    public GameObject itemPrefab;

    private Transform tabItemRoot;

    /// <summary>
    /// Holds one tab's key, title and optional icon, plus the "On" and "Off" children that show its
    /// selected state.
    /// </summary>
    public class XUITabNode
    {
        public string key { private set; get; }

        public string title;
        private GameObject onGo;
        private GameObject offGo;

        private string atlas;
        private string sprite;

        public XUITabNode(string key,string atlas = null, string sprite = null)
        {
            this.key = key;
            this.atlas = atlas;
            this.sprite = sprite;
        }

        public void SetSelect(bool isSelect)
        {
            // Init has to run first, because onGo and offGo are only assigned there.
            onGo.SetActive(isSelect);
            offGo.SetActive(!isSelect);
        }

        public void Init(GameObject go, XUITab tab)
        {
            // Every Text under the item receives the title, so title must be set before Init,
            // which AddItem does.
            var texts = go.GetComponentsInChildren<Text>(true);
            if (texts != null)
            {
                for (int i = 0; i < texts.Length; i++)
                {
                    texts[i].SetText(title);
                    if (atlas != null)
                    {
                         // When an atlas is given, the Image named "Image" beside each text gets
                         // the icon sprite.
                         texts[i].transform.parent.FindImage("Image").SetSprite(atlas, sprite, false);
                    }
                }
            }

            
            // The item prefab must have children named "On" and "Off", or Find returns null and
            // .gameObject throws.
            onGo = go.transform.Find("On").gameObject;
            offGo = go.transform.Find("Off").gameObject;

            // The lambda captures this node's key and the owning tab, so a click selects this tab
            // through the normal SetCurKey path.
            go.GetComponent<Button>().onClick.AddListener(() => {
                tab.SetCurKey(key);
            });
        }
    }

    #endregion
    void Awake()
    {
        if (tabItemRoot == null)
        {
            //限制选择的父节点
            tabItemRoot = this.transform.Find("Item");
        }
    }

    /// <summary>
    /// 添加一个选项卡项
    /// </summary>
    /// <param name="nodeKey"> 用于选项卡内容匹配的键</param>
    /// <param name="nodeName"> 显示内容，若为null 则显示nodeKey</param>
    /// <param name="atlas">icon图集存放的键</param>
    /// <param name="sprite">icon图片名称</param>
    /// <returns>如果已存在，则返回已有的项</returns>
    public XUITabNode AddItem(string nodeKey,string nodeName = null, string atlas = null,string sprite = null)
    {
        XUITabNode node = null;
        // For a key that already exists, the existing node is returned unchanged, and the new
        // title and icon arguments are ignored.
        if (nodes.ContainsKey(nodeKey) == false)
        {
            node = new XUITabNode(nodeKey,atlas, sprite);

            if (nodeName != null)
            {
                node.title = nodeName;
            }
            else
            {
                node.title = nodeKey; 
            }

            var go = GameObject.Instantiate(itemPrefab, tabItemRoot, false);
            node.Init(go,  this);
           
            // The node is added only after Init succeeds, so an exception in Init leaves no
            // half-built entry.
            nodes.Add(nodeKey, node);
        }
        return nodes[nodeKey];
    }


    /// <summary>
    /// 打开Tab界面
    /// </summary>
    public void ShowTab()
    {
        // With no items, First throws InvalidOperationException. Otherwise this selects the first
        // entry the dictionary enumerates.
        var firstNode = nodes.First();
        SetCurKey(firstNode.Key);
    }

   
    XUITabNode curTabNode;

    /// <summary>
    /// 获取当前选中项的标题
    /// </summary>
    /// <returns></returns>
    public string GetCurKey() {
        // This returns the selected node's title, not its key. It throws NullReferenceException
        // before anything has been selected.
        return curTabNode.title;
    }

    /// <summary>
    /// 设置当前段落的key
    /// </summary>
    /// <returns></returns>
    public string SetCurKey(string key) {
        if (nodes.ContainsKey(key) == false)
        {
            // An unknown key changes nothing and raises no event. It returns the current key, or
            // null if nothing is selected yet.
            return curTabNode != null ? curTabNode.key : null;
        }


        if (curTabNode != null)
        {
            curTabNode.SetSelect(false);
        }

        curTabNode = nodes[key];
        curTabNode.SetSelect(true);

        // The event fires even when the same key is selected again.
        this.OnKeyChanged.Invoke(key);
        return curTabNode.key;
    }

    /// <summary>
    /// 获取所有Node的key
    /// </summary>
    /// <returns></returns>
    public List<string> GetKeys()
    {
        // A new list is returned, so changing it does not alter the tabs.
        return  new List<string>(this.nodes.Keys);
    }
}
