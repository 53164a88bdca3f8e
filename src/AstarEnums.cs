/** Type of connection a node link represents. */
public enum ConnectionType {
	Connection = 0,
	ModifyNode = 1
}

/** How to visualize the graphs in the editor. */
public enum GraphDebugMode {
	Areas = 0,
	G = 1,
	H = 2,
	F = 3,
	Penalty = 4,
	Connections = 5,
	Tags = 6
}

/** Where graph updates are run. */
public enum GraphUpdateThreading {
	/// <summary>
	/// SeparateAndUnityInit runs on a separate thread with initialisation on the Unity thread.
	/// </summary>
	UnityThread = 0,
	SeparateThread = 1,
	SeparateAndUnityInit = 2
}

/** Number of threads to use for pathfinding. */
public enum ThreadCount {
	/// <summary>
	/// Negative values ask for an automatic thread count, and None (0) means no separate thread.
	/// </summary>
	AutomaticLowLoad = -1,
	AutomaticHighLoad = -2,
	None = 0,
	One = 1,
	Two = 2,
	Three = 3,
	Four = 4,
	Five = 5,
	Six = 6,
	Seven = 7,
	Eight = 8
}
