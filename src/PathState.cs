/** State of a path.
 * \ingroup relevant
 * Specifies the POSSIBLE states of result in the Path class.
 * \see Pathfinding.Path.CompleteState
 */
public enum PathState {
	/** Has not been calculated yet and has not been put in the queue yet */
	Created,

	/** Is in the queue waiting to be calculated, but hasn't been processed yet */
	PathQueue,

	/** Currently being calculated by a pathfinder thread */
	Processing,

	/** Currently in the return state awaiting post-processing */
	ReturnQueue,

	/** Haven been returned by the main thread */
	Returned
}
