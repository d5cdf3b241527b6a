/*
 * Lets the keyed collection accept raw records: each TData is wrapped in a new TValue whose record
 * is set, then stored through SetValue, so the key comes from TValue's uid. The Reset variants
 * clear first, marking old values -1 before new ones are marked 1.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class XDataCollectionBase<Tkey, TValue, TData> : DataCollectionBase<Tkey, TValue>, IXDataCollection<Tkey, TValue, TData>
    where TValue : class, IValue<Tkey>, IData<TData>, new()
{
    public virtual void ResetDatas(IEnumerable<TData> datas)
    {
        ResetDatas(datas.GetEnumerator());
    }

    public virtual void ResetDatas(IEnumerator<TData> datas)
    {
        Clear();
        SetDatas(datas);
    }

    public virtual void SetDatas(IEnumerable<TData> datas)
    {
        SetDatas(datas.GetEnumerator());
    }

    public virtual void SetDatas(IEnumerator<TData> datas)
    {
        // Set before the loop, unlike SetValues, which sets it afterwards.
        isDirty = 1;
        while (datas.MoveNext())
        {
            SetData(datas.Current);
        }
    }

    public virtual void SetData(TData data)
    {
        TValue value = new TValue();
        value.record = data;
        SetValue(value);
    }

    public void SetArray(TData[] datas)
    {
        SetDatas(datas);
    }
}
