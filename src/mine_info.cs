/// <summary>
/// Two mine_info values; red is zero and green is one.
/// </summary>
public enum mine_info{red,green}
