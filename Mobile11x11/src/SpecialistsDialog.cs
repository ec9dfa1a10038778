using Mobile11x11;
using selrizo;

/// <summary>
/// The club's specialists: each kind at its level, and hiring one more of it.
/// </summary>
public class SpecialistsDialog : ListDialog
{
	public static SpecialistsDialog Show()
	{
		return Open<SpecialistsDialog>("specialists_dialog");
	}

	protected override void Fill()
	{
		Title = "specialists_title";
		ClearRows();
		foreach (SpecialistType type in System.Enum.GetValues(typeof(SpecialistType)))
		{
			SpecialistType hired = type;
			string name = Localization.Get("specialist_" + type.ToString().ToLowerInvariant()).String;
			AddRow(name + "  " + Globals.Instance.State.Staff.Get(type).Level, () => SFSllxll.Instance.Send(new PurchaseSpecialist { specialist = hired }));
		}
	}
}
