// Small replacement for the minimap asset's item, which can't be had: it gives its object an icon
// on the minimap and hides it on request. Not the asset's code.
using UnityEngine;

/// <summary>
/// An object's mark on the minimap.
/// </summary>
public class bl_MiniMapItem : MonoBehaviour
{
	public GameObject icon;

	void Start()
	{
		if (icon == null) icon = new GameObject(name + " minimap icon");
	}

	public void HideItem()
	{
		icon.SetActive(false);
	}
}
