/// <summary>
/// pu_state values inpool and inuse; inpool is zero, the default.
/// </summary>
public enum pu_state{ inpool,inuse};
