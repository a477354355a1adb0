/// <summary>
/// Six etype values, from smally (zero) through mine (five).
/// </summary>
public enum etype {smally,bobobot,charger,spider,cannon,mine };
