namespace Mobile11x11 {
	/// <summary>
	/// Building kinds numbered by declaration order from NONE=0 to UNKNOWN=17, so inserting a
	/// member renumbers later ones.
	/// </summary>
	public enum eBuildingType {
		NONE=0,
		STADIUM ,
		BASE ,
		OFFICE ,
		SHOP ,
		RESTAURANT ,
		PARKING ,
		TRAINING_FIELD ,//7
		POOL ,
		GYM ,
		SCHOOL ,
		GUILD_HOUSE ,
		MEDICAL_CENTRE ,
		STAFF,
		HALL_OF_FAME,
		HOTEL,
		TICKET,
		UNKNOWN // 17
	}
	
	/// <summary>
	/// Four building subtype categories.
	/// </summary>
	public enum eBuildingSubType {
		COMMON,
		MARKET,
		TRAINING,
		UNIONPOINTS
	}
}
