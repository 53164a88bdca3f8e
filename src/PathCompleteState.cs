/** State of a path.
 * Specifies possible states for the CompleteState enum in the Path class.
 * \see Pathfinding.Path.CompleteState
 */
public enum PathCompleteState {
	/** The path has not yet been calculated or is being calculated right now */
	NotCalculated,

	/** The path has encountered some form of error and could not be calculated, check Path.errorLog for additional info. */
	Error,

	/** The path has completed successfully */
	Complete,

	/** The path has completed, but not all of the way to the target, only some part of it could be calculated, to enable this, set Path.calculatePartial to true. To get extra info, check #Path.endingCondition */
	Partial
}
