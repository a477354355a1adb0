/// <summary>
/// Two values; inpool is zero, so an unassigned field starts inpool.
/// </summary>
public enum ThisCircuitState {inpool,inuse};
