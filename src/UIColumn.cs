/*
 * Builds a scrollable single-row or single-column list. Create instantiates the prefab, sets the
 * axis and then calls Init, which configures the ScrollRect and adds a layout group plus a size
 * fitter to its content. Children are placed under that content and tracked in a set, so Refresh
 * re-refreshes every tracked child with a null argument.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIColumn : UIBase
{
    protected bool isH = true;
    private int curIndex;

    private System.Collections.Generic.HashSet<UIBase> children = new System.Collections.Generic.HashSet<UIBase>();

    public HorizontalOrVerticalLayoutGroup layOut { private set; get; }

    protected ScrollRect scroll;

    public RectTransform itemParent { private set; get; }


    public static UIColumn Create(Transform parent, bool isH = true)
    {
        // isH is assigned before Init because CheckHV reads it to choose the scroll axis and
        // layout type.
        var node = ResourcesManager.CreateGameObject("frame/ui/UIColumn", parent, false).GetComponent<UIColumn>();
        node.isH = isH;
        node.Init();
        return node;
    }

    public virtual void Init()
    {

        scroll = GetComponent<ScrollRect>();

        CheckHV();

    }

    protected void CheckHV()
    {
        scroll.horizontal = isH;
        scroll.vertical = isH == false;
        itemParent = scroll.content;
        // The fitter lets the content grow along the scroll axis to fit its children, which gives
        // the ScrollRect something to scroll.
        ContentSizeFitter fitter = scroll.content.gameObject.AddComponent<ContentSizeFitter>();
        if (isH == false)
        {
            // Vertical mode: width is controlled and stretched to fill the column, while each
            // child keeps its own height.
            layOut = scroll.content.gameObject.AddComponent<VerticalLayoutGroup>();

            layOut.childControlHeight = false;
            layOut.childControlWidth = true;
            layOut.childForceExpandHeight = false;
            layOut.childForceExpandWidth = true;
            fitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;//按实际大小填充
        }
        else
        {
            // Horizontal mode mirrors this: height is stretched, and each child keeps its own
            // width.
            layOut = scroll.content.gameObject.AddComponent<HorizontalLayoutGroup>();
            layOut.childControlHeight = true;
            layOut.childControlWidth = false;
            layOut.childForceExpandHeight = true;
            layOut.childForceExpandWidth = false;
            fitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;//按实际大小填充
        }
    }

    public override void Refresh(object arg)
    {
        RefreshItemOnly();
    }


    public void AddChild(UIBase item)
    {
        // Duplicates are ignored, and an added item is neither initialised nor refreshed here.
        if (children.Contains(item))
        {
            return;
        }
        children.Add(item);
        item.transform.SetParent(itemParent);
    }

    /// <summary>
    /// 添加child
    /// </summary>
    /// <param name="size">像素尺寸</param>
    public T AddChild<T>(object initArg, object refreshArg, float size = 0) where T : UIBase
    {
        var path = typeof(T).GetAttribute<FileNameAttribute>().fileName + ".prefab";
        return AddChild(path, typeof(T), initArg, refreshArg, size) as T;
    }

    /// <summary>
    /// 添加child
    /// </summary>
    /// <param name="size">像素尺寸</param>
    public UIBase AddChild(System.Type type,object initArg, object refreshArg=null, float size = 0)
	{
        var path = type.GetAttribute<FileNameAttribute>().fileName;
        return AddChild(path, type, initArg, refreshArg, size);
    }

	public UIBase AddChild(string path, System.Type type, object initArg, object refreshArg = null, float size = 0)
	{
        // The component of the given type is added to the fresh instance at runtime rather than
        // taken from the prefab.
        var obj = GameObject.Instantiate(ResourcesManager.Load< GameObject >(path), itemParent).AddComponent(type) as UIBase;
        // A size of 0 keeps the prefab's height; for example, 80 calls SetSizeY(80).
        if (size != 0)
        {
            obj.SetSizeY(size);
        }

        // Init runs before the first Refresh, and the set membership means later RefreshItemOnly
        // calls reach this child too.
        obj.Init(initArg);
        children.Add(obj);
        obj.Refresh(refreshArg);

        return obj;
    }

    public virtual void RefreshItemOnly()
    {
        foreach (var node in children)
        {
            node.Refresh(null);
        }
    }

}
