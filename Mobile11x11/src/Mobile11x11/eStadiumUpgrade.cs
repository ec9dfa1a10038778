namespace Mobile11x11 {
	/// <summary>
	/// Stadium upgrade kinds, numbered by declaration order from Grass=0 to Roof=15.
	/// </summary>
	public enum eStadiumUpgrade {
		Grass = 0,
		Watering ,
		Drainage ,
		ArmChairs,
		VipBoxes,
		Elevator,
		CommentaryCabin,
		Camera,
		Billboards,
		Scoreboard,
		Sound,
		Light,
		Illumination,
		Museum,
		Emergency,
		Roof
	}
}
