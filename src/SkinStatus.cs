/// <summary>
/// SkinStatus values; notbought is zero, so new fields start as notbought.
/// </summary>
public enum SkinStatus {notbought,unequip,equip};
