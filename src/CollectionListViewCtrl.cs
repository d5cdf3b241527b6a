/// <summary>
/// Adapts an IDataCollection of V items to ListViewCtrlBase, so the list view can read a count,
/// fetch items by index and read or write dirty marks on the collection and on single items. Data
/// arrives through SetDatas or SetCollection, and most accessors treat a null collection as empty,
/// returning 0, null or doing nothing. Removal sets an item's dirty mark to -1 rather than taking
/// it out.
/// </summary>
public class CollectionListViewCtrl<T,V> : ListViewCtrlBase where V:IValue<T> 
{
    public IDataCollection<T, V> collection { get; set; }

    public void SetDatas(object data)
    {
        // Anything that is not an IDataCollection<T,V>, null included, is only logged and leaves
        // the current collection in place.
        if(data is IDataCollection<T,V>)
        {
            SetCollection(data as IDataCollection<T, V>);
        }
        else
        {
            XDebugger.LogError(20, "数据类型不匹配");
        }        
    }
    public virtual CollectionListViewCtrl<T, V> SetCollection(IDataCollection<T, V> collection,bool resetComp=true)
    {
        this.collection = collection;
        // The new collection is stored first so that the refresh, run only when a view exists,
        // reads it.
        if (collectionView != null)
        {
            collectionView.ForceRefresh();
        }
        if (resetComp)
        {
            ResetComp();
        }
        return this;
    }

    public override int GetCollectionCount()
    {
        if (collection == null)
        {
            return 0;
        }
        return collection.Count;
    }

    public override object GetData(int dataIndex)
    {
        if (collection == null)
        {
            return null;
        }
        return collection.GetValueWithIndex(dataIndex);
    }
    /// <summary>
    /// 取得集合的脏标记
    /// </summary>
    public override int GetCollectionIsDirty()
    {
        if (collection == null)
        {
            return 0;
        }
        // The collection itself must implement IDirtyMark, or this cast throws
        // InvalidCastException.
        return ((IDirtyMark)collection).isDirty;
    }
    /// <summary>
    /// 设置集合的脏标记
    /// </summary>
    public override void SetCollectionDirty(int isDirty)
    {
        if (collection == null)
        {
            return;
        }
        ((IDirtyMark)collection).isDirty = isDirty;
    }
    /// <summary>
    /// 取得对应位置的数据的脏标记
    /// </summary>
    public override int GetDataDirty(int index)
    {
        if (collection == null)
        {
            return 0;
        }
        // Only the upper bound is checked: with Count 3, index 3 returns -1 without reading.
        if (collection.Count <= index)
        {
            return -1;
        }
        IDirtyMark dirtyMark = (IDirtyMark)collection.GetValueWithIndex(index);
        return dirtyMark.isDirty;
    }
    /// <summary>
    /// 设置对应位置的数据脏标记
    /// </summary>
    public override void SetDataDirty(int index, int isDirty)
    {
        if (collection == null)
        {
            return;
        }        
        V instance = collection.GetValueWithIndex(index);
        if (instance == null)
        {
            return;
        }
        instance.isDirty = isDirty;
    }
    public override void ReloadCollectionData()
    {     
        
    }
    /// <summary>
    /// 移除对应序号的对象
    /// </summary>
    public override void RemoveAtIndex(int index)
    {
        V instance = collection.GetValueWithIndex(index);
        if (instance == null)
        {
            return;
        }

        // The item stays in the collection; the -1 mark is how removal is signalled.
        instance.isDirty = -1;
    }

}
