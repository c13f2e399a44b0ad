/// <summary>
/// A callback with no arguments and no result, named for a death.
/// </summary>
public delegate void DeathEventHandler();
