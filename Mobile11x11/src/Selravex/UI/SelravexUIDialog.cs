using UnityEngine;

namespace Selravex.UI
{
	/// <summary>
	/// A mounted view that can be closed, and that goes back when the player presses back.
	/// </summary>
	public class SelravexUIDialog : MonoBehaviour
	{
		public virtual void DestroyDialog()
		{
			Destroy(gameObject);
		}

		public virtual void GoBack()
		{
			DestroyDialog();
		}
	}
}
