/** Logging mode for A* \astarpro */
public enum PathLog {
	/** No logging. Use this for better performance (not a lot though) */
	None,
	/** Logging normal. Will log when graph updates and other good-to-know notifications happen */
	Normal,
	/** Log everything (warning, has quite a performance impact, but might be useful) */
	Heavy,
	/** Only log info messages in game, but everything in the editor */
	InGame,
	/** Only log errors and warnings (not valid when using multithreading and the thread is running) */
	OnlyErrors
}
