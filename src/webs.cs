/// <summary>
/// Two webs values with inuse first, so inuse is zero and the default.
/// </summary>
public enum webs {inuse,inpool};
