/// <summary>
/// What a bundle can depend on: a building or a game state.
/// </summary>
public enum eBundleDependencyType {
    Building, GameState
}
