/*
 * World-tour zone codes put each region in the high byte; European subzones keep 0x07 and add one
 * low-byte bit, e.g. E_WEST_EUROPE is 0x0700|0x04.
 */
namespace Mobile11x11 {
	public enum eWTZones : int
	{
		E_WORLD        = 0x0000,
		E_OCEANIA	    = 0x0100,
		E_ASIA			= 0x0200,
		E_NEAR_EAST		= 0x0300,
		E_AFRICA		= 0x0400,
		E_SOUTH_AMERICA = 0x0500,
		E_NORTH_AMERICA = 0x0600,
		E_EUROPE 	    = 0x0700,
		E_EAST_EUROPE 	= 0x0701,
		E_SOUTH_EUROPE 	= 0x0702,
		E_WEST_EUROPE   = 0x0704,
		E_NORTH_EUROPE  = 0x0708,
		E_CENTRAL_EUROPE = 0x0710
	};
}
