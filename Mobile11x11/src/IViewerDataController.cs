using Mobile11x11;

/// <summary>
/// Обертка для получения данных о матче,
/// необходимых для визуализации
/// </summary>
public interface IViewerDataController {
	/// <summary>
	/// Data the match viewer reads.
	/// </summary>
	eMatchType MatchType {get;}
	int MatchInfo1 {get;}
	int MatchInfo2 {get;}
}
