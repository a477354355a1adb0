/// <summary>
/// Nine PState values; retry is zero, hence the default for fields.
/// </summary>
public enum PState{retry,defective_mode,defective_alive,run,run_shoot,run_shoot_L,run_shoot_R,hitted,extreme};
