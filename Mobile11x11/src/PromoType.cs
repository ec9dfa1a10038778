/// <summary>
/// Promotion kinds, from double boosters and three kickers to a mini-pack.
/// </summary>
public enum PromoType {
    DOUBLE_BOOSTERS,
    EURO,
    THREE_KICKERS,
	MINIPACK, 
    NEWYEAR_DOUBLE_BOOSTERS
}
