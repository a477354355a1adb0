/// <summary>
/// Six panel_info values, from shield_duration (zero) through multi (five).
/// </summary>
public enum panel_info {shield_duration,dual_gun,shield_num,magnet,extreme,multi};
