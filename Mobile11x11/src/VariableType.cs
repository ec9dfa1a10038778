/// <summary>
/// Variable value kinds with fixed codes: none 0, string 1, number 2.
/// </summary>
public enum VariableType : int {VARIABLE_NONE = 0, VARIABLE_STRING = 1, VARIABLE_NUMBER = 2};
