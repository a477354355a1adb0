/// <summary>
/// Four CamState values; menu, declared first, is zero and the default.
/// </summary>
public enum CamState {menu,instatic,tutorial, stopped};
