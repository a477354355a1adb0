/// <summary>
/// Four slimeinfo values; inpool is zero and onfloor is three.
/// </summary>
public enum slimeinfo {inpool,shooting,pop,onfloor};
