// Stand-in for the engine's particle system, written from the scripts' calls: no particles; whether it
// plays (until Stop), whether it emits and the mesh it emits from are kept. The module structs write through to the system.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool emissionEnabled = true;
        public SkinnedMeshRenderer shapeSkinnedMeshRenderer;

        public bool isPlaying = true;

        public void Stop() { isPlaying = false; }

        public EmissionModule emission { get { return new EmissionModule(this); } }
        public ShapeModule shape { get { return new ShapeModule(this); } }

        public struct EmissionModule
        {
            readonly ParticleSystem system;
            public EmissionModule(ParticleSystem system) { this.system = system; }
            public bool enabled { get { return system.emissionEnabled; } set { system.emissionEnabled = value; } }
        }

        public struct ShapeModule
        {
            readonly ParticleSystem system;
            public ShapeModule(ParticleSystem system) { this.system = system; }
            public SkinnedMeshRenderer skinnedMeshRenderer { get { return system.shapeSkinnedMeshRenderer; } set { system.shapeSkinnedMeshRenderer = value; } }
        }
    }
}
