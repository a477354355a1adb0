/// <summary>
/// Four toscene values; non is zero, so unset fields read non.
/// </summary>
public enum toscene {non,menu,upgrade,retry};
