// Stand-in for the engine's cloth, written from the scripts' calls: no simulation; the sphere colliders that
// the cloth would collide with are kept.
namespace UnityEngine
{
    public class Cloth : Component
    {
        public ClothSphereColliderPair[] sphereColliders = new ClothSphereColliderPair[0];
    }

    public struct ClothSphereColliderPair
    {
        public SphereCollider first, second;
        public ClothSphereColliderPair(SphereCollider a) { first = a; second = null; }
    }
}
