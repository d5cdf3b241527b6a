/*
 * Gives subclasses the ListViewBase that RequireComponent keeps on the same GameObject.
 */
using UnityEngine;

[RequireComponent(typeof(ListViewBase))]
public class ListViewCompBase : MonoBehaviour
{
    protected ListViewBase listView;

	/// <summary>
	/// Overrides must call base.Awake, or listView stays null.
	/// </summary>
	protected virtual void Awake()
    {
        listView = GetComponent<ListViewBase>();
    }
}
