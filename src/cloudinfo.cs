/// <summary>
/// cloudinfo values inpool and inuse; inpool, as zero, is the default.
/// </summary>
public enum cloudinfo{ inpool,inuse};
