using UnityEngine;

namespace Viewer.UI
{
	/// <summary>
	/// The match viewer's top panel; its messages hide on the back key.
	/// </summary>
	public class TopPanelModuleController : MonoBehaviour
	{
		public GameObject Messages;

		public void HideMessages()
		{
			Messages.SetActive(false);
		}
	}
}
