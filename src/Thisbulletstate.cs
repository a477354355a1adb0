/// <summary>
/// Thisbulletstate values inpool and inuse; inpool, declared first, is zero.
/// </summary>
public enum Thisbulletstate {inpool,inuse};
