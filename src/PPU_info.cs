/// <summary>
/// Five PPU_info values; none is first, so an unset field reads none.
/// </summary>
public enum PPU_info{none,dual_gun,magnet,multiplier,extreme};
