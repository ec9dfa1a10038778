namespace Mobile11x11 {
	/// <summary>
	/// Group stage or pair stage.
	/// </summary>
	public enum eWTStageType {
		E_GROUP = 0,
		E_PAIR,
	};
}
