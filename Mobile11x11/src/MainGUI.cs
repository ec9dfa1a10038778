using UnityEngine;

/// <summary>
/// The main screen (the main_gui scene). What it shows on its next opening waits here: the
/// payment result, and an income the server's admin granted.
/// </summary>
public class MainGUI : MonoBehaviour
{
	public static bool ShowPaymentResult;
	public static selrizo.Income incomeFromAdmin;

	public static void Reset()
	{
		ShowPaymentResult = false;
		incomeFromAdmin = null;
	}
}
