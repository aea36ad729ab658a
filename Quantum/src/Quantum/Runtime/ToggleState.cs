namespace Quantum.Runtime
{
	/// <summary>
	/// The two states ToggleStateHelper maps codes to and from; no value is named anywhere, the
	/// helper gives them by number (0 and 1).
	/// </summary>
	public enum ToggleState
	{
	}
}
