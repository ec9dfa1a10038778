/// <summary>
/// The int values are fixed because other code matches on them as numbers; keep them unchanged.
/// </summary>
public enum eNotificationType : int {
	E_NOTIF_CONSTRUCTION = 0, //do not change!
	E_NOTIF_TRAINING = 1, //do not change!
	E_NOTIF_RESOURCES_OVERFLOW = 2 //do not change!
}
