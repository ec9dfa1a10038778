using UnityEngine;

namespace Selravex
{
	public static class SelravexUtils
	{
		/// <summary>
		/// A new child of parent made from the view at prefabPath, and its TM. A view that names no
		/// component of its own is an object named after it carrying a new TM. The view wakes at
		/// the root, TM too, before it joins the parent, as NGUI adds a child.
		/// </summary>
		public static TM AddChild<TM>(this GameObject parent, string prefabPath) where TM : Component
		{
			GameObject prefab = GlobalLoad.Get<GameObject>(prefabPath);
			GameObject go = prefab != null ? (GameObject)Object.Instantiate(prefab) : new GameObject();
			go.name = prefab != null ? prefab.name : System.IO.Path.GetFileNameWithoutExtension(prefabPath);
			TM component = go.GetComponent<TM>() ?? go.AddComponent<TM>();
			go.transform.SetParent(parent.transform, false);
			go.layer = parent.layer;
			return component;
		}

		public static void AdjustDepth(GameObject go, int depth)
		{
			AdjustDepth(go, depth, false);
		}

		/// <summary>
		/// Raises the depth of every widget under go by depth, inactive ones too when
		/// includeInactive is set.
		/// </summary>
		public static void AdjustDepth(GameObject go, int depth, bool includeInactive)
		{
			foreach (UIWidget widget in go.GetComponentsInChildren<UIWidget>(includeInactive))
			{
				widget.depth += depth;
			}
		}

		/// <summary>
		/// Puts go's widgets above every other widget of its panel's tree.
		/// </summary>
		public static void BringForward(GameObject go)
		{
			AdjustDepth(go, NGUITools.CalculateNextDepth(go.transform.root.gameObject), true);
		}

		/// <summary>
		/// A colour from its 0xRRGGBB value.
		/// </summary>
		public static Color IntToColor(int value)
		{
			return new Color(((value >> 16) & 0xFF) / 255f, ((value >> 8) & 0xFF) / 255f, (value & 0xFF) / 255f, 1f);
		}

		public static int ColorToInt(this Color color)
		{
			return (Mathf.RoundToInt(color.r * 255f) << 16) | (Mathf.RoundToInt(color.g * 255f) << 8) | Mathf.RoundToInt(color.b * 255f);
		}
	}
}
