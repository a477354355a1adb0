/// <summary>
/// Four menu_sta values; recycle, declared first, is zero and the default.
/// </summary>
public enum menu_sta { recycle,can_esc,incinerate,escape};
