/// <summary>
/// The localization alias that names a role.
/// </summary>
public static class eAllianceRolesExtensions
{
	public static string Alias(this eAllianceRoles role)
	{
		return "alliance_role_" + role.ToString().Substring(2).ToLowerInvariant();
	}
}
