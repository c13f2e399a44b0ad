/// <summary>
/// How a target or zombie appears: as it stands, or rising from underground.
/// </summary>
public enum AppearanceType {
	Simple,
	FromUnderground
}
