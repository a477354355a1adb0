/// <summary>
/// Six pu_info values; dual_gun is zero and health is five.
/// </summary>
public enum pu_info{dual_gun, magnet, shield, multiplier, extreme,health};
