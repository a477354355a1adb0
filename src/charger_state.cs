/// <summary>
/// Three charger_state values; rolling is zero and therefore the default.
/// </summary>
public enum charger_state {rolling,attack,stop};
