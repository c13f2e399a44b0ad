/// <summary>
/// A contract for a goal that is updated and reports whether it is reached.
/// </summary>
public interface ITarget {
	void Update();
	bool TargetReached();
}
