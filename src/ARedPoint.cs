/*
 * Keeps a tree of counters in which each node's total is its own value plus the change passed up
 * from its children, and shows or hides a bound Unity GameObject or FairyGUI object while that
 * total is positive. SetValue only updates numbers up the parent chain; the display changes only
 * when CheckSelf or CheckSelfAndParent runs.
 */
using UnityEngine;
using FairyGUI;

/** 紅點節點 */
public class ARedPoint {

	// 紅點的直接數值
	private int selfValue { set; get; }

	// 紅點子節點的數值
    private int childValue { set; get; }

    // 紅點子節點+直接數值
    public int totalValue { private set; get; }

	// 紅點是否啟用
    bool isActive {
    	get {
			return totalValue > 0;
    	}
    }

    // 父節點
    private ARedPoint parent;
    
    // 綁定的GameObject或者Fairy.GGraph
    private object go;

    public void SetParent(ARedPoint point) {
    	parent = point;
    }

    /** 加上直接值addValue是計算總值後的變化值 */
    public void SetValue(int value) {
    	// 計算總值後的變化值
    	int addValue = value - selfValue;
    	selfValue = value;

    	// 總值
    	totalValue = selfValue + childValue;

    	// 有上層的話,上層也加上值
	    if (parent != null) {
	    	// 上層加上值
	    	parent.AddChildValue(addValue);
	    }
    }

    // 添加子節點值
    private void AddChildValue(int value) {
        // Receives a change rather than an absolute value, and passes the same change on to the
        // parent recursively.
        childValue += value;
        // 總值
        totalValue = selfValue + childValue;

        // 有上層的話,上層也加上值
	    if (parent != null) {
	    	// 上層加上值
	    	parent.AddChildValue(value);
	    }
    }

    /** 綁定物件 */
    public void SetGameObject(object go) {
    	this.go = go;
        CheckSelf();
    }

    /** 刷新自身紅點,顯示或隱藏 */
    public void CheckSelf() {
    	if (go == null) return;

    	if (go is GameObject) {
    		(go as GameObject).SetActive(isActive);
    	}
    	if (go is FairyGUI.GObject) {
            var gObj = go as FairyGUI.GObject;
            // A disposed FairyGUI object is dropped, so later checks return early.
            if (gObj == null || gObj.isDisposed) {
                go = null;
                return;
            }
            
    		(go as FairyGUI.GObject).visible = isActive;
    	}
    }

    /// <summary>
    /// Refreshes the display up to the root, because SetValue changes ancestors' totals without
    /// refreshing them.
    /// </summary>
    public void CheckSelfAndParent() {
    	CheckSelf();
    	if (parent != null) {
    		parent.CheckSelfAndParent();
    	}
    }
}
