// Stand-in for Particle Playground: the event particle its delegate passes.
using UnityEngine;

namespace ParticlePlayground
{
    public class PlaygroundEventParticle
    {
        public Vector3 position;
    }
}
