/// <summary>
/// Token kinds with fixed codes: value 0, function 1, variable 2, separator 3.
/// </summary>
public enum ObjectType : int {TYPE_VALUE = 0, TYPE_FUNCTION = 1, TYPE_VARIABLE = 2, TYPE_SEPARATOR = 3};
