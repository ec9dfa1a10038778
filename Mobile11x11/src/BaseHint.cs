using System;
using Selravex;
using UnityEngine;

/// <summary>
/// A hint shown beside a target with a content of its own; it closes at the next touch.
/// BeforeRefresh lets the content fill itself before the hint shows.
/// </summary>
public class BaseHint : MonoBehaviour
{
	public bool ShowOnRefresh = true;
	public event Action BeforeRefresh;

	public TM AddContent<TM>(string path) where TM : Component
	{
		return gameObject.AddChild<TM>(path);
	}

	/// <summary>
	/// Places the hint at localPosition from target. findClippingPanel keeps the hint inside the
	/// panel that clips the target.
	/// </summary>
	public void SetPosition(GameObject target, Vector3 localPosition, bool findClippingPanel)
	{
		transform.position = target.transform.TransformPoint(localPosition);
		UIPanel panel = findClippingPanel ? target.GetComponentInParent<UIPanel>() : null;
		if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
		{
			Vector4 region = panel.finalClipRegion;
			Vector3 local = panel.transform.InverseTransformPoint(transform.position);
			local.x = Mathf.Clamp(local.x, region.x - region.z / 2, region.x + region.z / 2);
			local.y = Mathf.Clamp(local.y, region.y - region.w / 2, region.y + region.w / 2);
			transform.position = panel.transform.TransformPoint(local);
		}
	}

	protected virtual void Start()
	{
		if (BeforeRefresh != null)
		{
			BeforeRefresh();
		}
		gameObject.SetActive(ShowOnRefresh);
	}

	protected virtual void OnEnable()
	{
		UICamera.onPress += OnAnyPress;
	}

	protected virtual void OnDisable()
	{
		UICamera.onPress -= OnAnyPress;
	}

	private void OnAnyPress(GameObject go, bool pressed)
	{
		if (pressed)
		{
			Destroy(gameObject);
		}
	}
}
