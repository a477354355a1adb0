/// <summary>
/// Three SectionType values; stright is zero, the default for unset fields.
/// </summary>
public enum SectionType {stright,left,right};
