using UnityEngine;

namespace ParticlePlayground {
	/// <summary>
	/// The playground origin.
	/// </summary>
	public enum PLAYGROUNDORIGINC {
		/// <summary>
		/// The nine anchor points run row by row from top-left to bottom-right, and their order
		/// fixes the implicit values.
		/// </summary>
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}
	/// <summary>
	/// The source type.
	/// </summary>
	public enum SOURCEC {
		/// <summary>
		/// Implicit values follow member order, so appending new sources keeps stored settings
		/// valid while inserting shifts them.
		/// </summary>
		State,
		Transform,
		WorldObject,
		SkinnedWorldObject,
		Script,
		Paint,
		Projection
	}
	/// <summary>
	/// The manipulator type.
	/// </summary>
	public enum MANIPULATORTYPEC {
		None,
		Attractor,
		AttractorGravitational,
		Repellent,
		Property,
		Combined,
		Vortex
	}
	/// <summary>
	/// The manipulator shape.
	/// </summary>
	public enum MANIPULATORSHAPEC {
		Sphere,
		Box
	}

	/// <summary>
	/// The manipulator property transition.
	/// </summary>
	public enum MANIPULATORPROPERTYTRANSITIONC {
		None,
		Lerp,
		Linear
	}
	/// <summary>
	/// The manipulator property type.
	/// </summary>
	public enum MANIPULATORPROPERTYTYPEC {
		/// <summary>
		/// The values are serialized by position, so new types go at the end.
		/// </summary>
		None,
		Color,
		Velocity,
		AdditiveVelocity,
		Size,
		Target,
		Death,
		Attractor,
		Gravitational,
		Repellent,
		LifetimeColor,
		Vortex,
		MeshTarget,
		SkinnedMeshTarget,
		Turbulence
	}

	/// <summary>
	/// The event type.
	/// </summary>
	public enum EVENTTYPEC {
		/// <summary>
		/// Time fires on an interval, and the others fire on particle lifecycle moments.
		/// </summary>
		Birth,
		Death,
		Collision,
		Time
	}

	/// <summary>
	/// The event inheritance.
	/// </summary>
	public enum EVENTINHERITANCEC {
		User,
		Particle,
		Source
	}

	/// <summary>
	/// The event broadcast.
	/// </summary>
	public enum EVENTBROADCASTC {
		/// <summary>
		/// Both sends the event to the target and to the listeners.
		/// </summary>
		Target,
		EventListeners,
		Both
	}

	/// <summary>
	/// The individual transition type.
	/// </summary>
	public enum INDIVIDUALTRANSITIONTYPEC {
		/// <summary>
		/// Inherit takes the transition from the parent setting, and the rest match
		/// TRANSITIONTYPEC.
		/// </summary>
		Inherit,
		Linear,
		EaseIn,
		EaseOut
	}

	/// <summary>
	/// The transition type.
	/// </summary>
	public enum TRANSITIONTYPEC {
		Linear,
		EaseIn,
		EaseOut
	}

	/// <summary>
	/// The lerp source.
	/// </summary>
	public enum LERPTYPEC {
		PositionColor,
		Position,
		Color
	}

	/// <summary>
	/// The value method.
	/// </summary>
	public enum VALUEMETHOD {
		/// <summary>
		/// RandomBetweenTwoValues picks a value within a min–max pair instead of one constant.
		/// </summary>
		Constant,
		RandomBetweenTwoValues
	}

	/// <summary>
	/// The overflow mode.
	/// </summary>
	public enum OVERFLOWMODEC {
		SourceTransform,
		World,
		SourcePoint
	}

	/// <summary>
	/// The collision type.
	/// </summary>
	public enum COLLISIONTYPEC {
		Physics3D,
		Physics2D
	}

	/// <summary>
	/// The pixel mode.
	/// </summary>
	public enum PIXELMODEC {
		/// <summary>
		/// Bilinear samples between pixels, while Pixel32 reads whole pixels.
		/// </summary>
		Bilinear,
		Pixel32
	}

	/// <summary>
	/// The brush detail.
	/// </summary>
	public enum BRUSHDETAILC {
		/// <summary>
		/// Perfect is the finest brush detail, and Low is the coarsest.
		/// </summary>
		Perfect,
		High,
		Medium,
		Low
	}

	/// <summary>
	/// On playground particle delegate.
	/// </summary>
	public delegate void OnPlaygroundParticle(PlaygroundEventParticle particle);

	/// <summary>
	/// The color source.
	/// </summary>
	public enum COLORSOURCEC {
		Source,
		LifetimeColor,
		LifetimeColors
	}

	/// <summary>
	/// The sorting.
	/// </summary>
	public enum SORTINGC {
		/// <summary>
		/// These sorting modes control the order in which particles are born.
		/// </summary>
		Scrambled,
		ScrambledLinear,
		Burst,
		Linear,
		Reversed,
		NearestNeighbor,
		NearestNeighborReversed,
		Custom
	}

	/// <summary>
	/// The target sorting.
	/// </summary>
	public enum TARGETSORTINGC {
		Scrambled,
		Linear,
		Reversed
	}

	/// <summary>
	/// The velocity bending type.
	/// </summary>
	public enum VELOCITYBENDINGTYPEC {
		SourcePosition,
		ParticleDeltaPosition
	}

	/// <summary>
	/// The turbulence type.
	/// </summary>
	public enum TURBULENCETYPE {
		/// <summary>
		/// None turns turbulence off, and the other two choose the noise function.
		/// </summary>
		None,
		Simplex,
		Perlin
	}
}
