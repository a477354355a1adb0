/// <summary>
/// Fifteen button_type values, numbered zero to fourteen in declared order.
/// </summary>
public enum button_type {pause,resume,menu,retry,upgrade,sm_mitter,sm_button,sm_yes,sm_no,share,rate_yes,rate_no,rate_later,quit_yes,quit_no};
