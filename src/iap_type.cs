/// <summary>
/// Three iap_type values; google is zero and samsung is two.
/// </summary>
public enum iap_type {google,amazon,samsung};
