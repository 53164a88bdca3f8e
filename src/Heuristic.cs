/** Heuristic to use. */
public enum Heuristic {
	/// <summary>
	/// The order of members fixes their implicit values 0 to 3, so serialized settings depend on
	/// it.
	/// </summary>
	Manhattan,
	DiagonalManhattan,
	Euclidean,
	None
};
