/// <summary>
/// Contract for per-frame input-activity trackers: tick with Update, query recent movement, clear
/// with Reset.
/// </summary>
public abstract class InputManipulator
{
	public abstract void Update();

	public abstract bool HasInputMovedRecently();

	public abstract void Reset();
}
