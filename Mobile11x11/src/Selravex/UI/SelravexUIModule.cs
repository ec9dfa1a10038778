using UnityEngine;

namespace Selravex.UI
{
	/// <summary>
	/// A view mounted on the UI root, by its mount name.
	/// </summary>
	public class SelravexUIModule : MonoBehaviour
	{
		public string ModuleName;
	}
}
