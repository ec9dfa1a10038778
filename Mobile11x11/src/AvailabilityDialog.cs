using Mobile11x11;

/// <summary>
/// Says why something can't be done yet: the problem's message, with what is needed.
/// </summary>
public class AvailabilityDialog : MessageDialog
{
	public static AvailabilityDialog Show(eShopProblems problem, float need)
	{
		AvailabilityDialog dialog = Show<AvailabilityDialog>("availability_dialog", "attention", "problem_" + problem.ToString().ToLowerInvariant(), "ok", null);
		if (dialog != null)
			dialog.Label.Format(need);
		return dialog;
	}
}
