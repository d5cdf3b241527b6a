/*
 * Declares the small, mostly one-member contracts that game data objects combine to expose ids,
 * names, icons, prices, counts, levels, dirty flags and configs, along with keyed collections of
 * such objects. A type opts into a feature by implementing the matching interface. IItemData
 * combines several of them into one item contract. IDataCollection is the read-and-remove view of
 * a collection, and IXDataCollection adds the methods that fill it from raw input records.
 */
using System;
using System.Collections.Generic;

public interface IAssetKey
{
    string assetKey { get; }
}

public interface IBonus
{
    List<KVIntLong> bonus { get; }
}

public interface IBuyPrice
{
    int buyCostType { get; }
    long buyPrice { get; }
    string buyPriceStr { get; }
}

/// <summary>
/// Has no members, so IGetConfig, IGetTypeConfig and IGetCollection can return a config without
/// fixing its key type. IConfig&lt;T&gt; adds the typed id.
/// </summary>
public interface IConfig
{
}

public interface IConfig<T> : IConfig
{
    T id { get; }
}

/// <summary>
/// Because it extends ICountStr, anything that has a numeric count must also supply a string form
/// of that count.
/// </summary>
public interface ICount : ICountStr
{
    long count { get; }
}

public interface ICountStr
{
    string countStr { get; }
}

public interface ICrossLevel
{
    int crossLevel { get; }
}

public interface ICurSelect
{
    object curSelectData { get; }
}

/// <summary>
/// The property is set-only and T is contravariant, so an IData&lt;object&gt; can be used where an
/// IData&lt;string&gt; is expected.
/// </summary>
public interface IData<in T>
{
    T record { set; }
}

public interface IDes
{
    string des { get; }
}

public interface IDirtyMark
{
    /// <summary>
    /// The flag is an int, not a bool, so an implementer may keep more than two states in it.
    /// </summary>
    int isDirty { get; set; }
}

public interface IGetCollection
{
    IEnumerable<IGetConfig> GetCollection(int type);
    IEnumerable<IGetConfig> GetCollectionAll();
}

public interface IGetCollectionTitles
{
    IEnumerable<ISid<int>> GetCollectionTitles();
}

public interface IGetConfig
{
    IConfig GetSelfConfig();
}

public interface IGetItemConfig
{
    game.tab.XQItemBean GetItemConfig();
}

public interface IGetItemCount
{
    long GetCount();
    string GetCountStr();
}

public interface IGetSuitIcon
{
    string GetSuitIcon();
    int GetSuitQuaIcon();
}

public interface IGetTypeConfig
{
    IConfig GetTypeConfig();
}

public interface IIconSprite
{
    string iconAtlas { get; }
    string iconSprite { get; }
}

public interface IIndex
{
    int index { get; }
}

/// <summary>
/// Repeats IDirtyMark, IUid&lt;int&gt; and ICountStr, which IValue&lt;int&gt; and ICount already
/// inherit. Listing a base interface twice changes nothing in C#.
/// </summary>
public interface IItemData : IValue<int>, IDirtyMark, IUid<int>, IGetConfig, ICount, ICountStr
{
    int sid { get; }
}

public interface IItemLevel
{
    int GetLevel();
    string GetLevelStr();
}

public interface IItemType
{
    int itemType { get; }
}

public interface ILevel
{
    int level { get; }
}

public interface IMeta
{
    string GetMetaStr(string key, string def = null);
}

/// <summary>
/// Adds a typed getter next to the string getter of IMeta. Both take a fallback that is returned
/// through the def parameter.
/// </summary>
public interface IMeta<T> : IMeta
{
    T GetMeta(string key, T def = default(T));
}

public interface IModelPath
{
    string modelPath { get; }
}

public interface IName
{
    string name { get; }
}

public interface ISellPrice
{
    long sellRewardType { get; }
    long sellPrice { get; }
    string sellPriceStr { get; }
}

public interface ISid<out T>
{
    T id { get; }
}

public interface ITileType
{
    int tileType { get; }
}

public interface IType
{
    int type { get; }
}

public interface IUid<out T>
{
    T uid { get; }
}

public interface IUseAble
{
    bool CanUse { get; }
    bool CanSell { get; }
}

public interface IValue<out K> : IDirtyMark, IUid<K>
{
    int collectionID { get; }
}

/// <summary>
/// Values can be reached by key through the indexer or GetData, or by position through
/// GetValueWithIndex and RemoveAtIndex. TValue is covariant because values only come out of the
/// collection.
/// </summary>
public interface IDataCollection<TKey, out TValue> : IDisposable, IDirtyMark
{
    TValue this[TKey key] { get; }
    TValue GetData(TKey key);
    int collectionID { get; }
    void Clear();
    TValue GetValueWithIndex(int index);
    bool Contains(TKey uid);
    List<TKey> GetKeys();
    int Count { get; }
    void RemoveAtIndex(int index);
}

/// <summary>
/// Adds the write side. TData is the raw input type, separate from the stored TValue, and it is
/// contravariant because it is only passed in.
/// </summary>
public interface IXDataCollection<TKey, TValue, in TData> : IDataCollection<TKey, TValue>, IDisposable, IDirtyMark
{
    void ResetDatas(IEnumerator<TData> datas);
    void SetDatas(IEnumerable<TData> datas);
    void SetArray(TData[] datas);
    void SetData(TData data);
}
