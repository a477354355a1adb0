/// <summary>
/// Unlike the other pool enums, inuse comes first, so inuse is zero and the default.
/// </summary>
public enum es{inuse,inpool};
