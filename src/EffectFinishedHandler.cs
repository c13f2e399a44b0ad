/// <summary>
/// A callback with no arguments and no result, named for a finished effect.
/// </summary>
public delegate void EffectFinishedHandler();
