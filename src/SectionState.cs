/// <summary>
/// SectionState values inpool, inqueue and inuse; inpool, being zero, is the default.
/// </summary>
public enum SectionState {inpool,inqueue,inuse};
