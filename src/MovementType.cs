/// <summary>
/// How a target or zombie moves: not at all, along x, or along y.
/// </summary>
public enum MovementType {
	StandingStill,
	Horizontal,
	Vertical
}
