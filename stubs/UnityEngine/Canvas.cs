// Stand-in for the engine's UI canvas, written from the scripts' calls: nothing is drawn; whether it is
// enabled is kept (Behaviour.enabled).
namespace UnityEngine
{
    public class Canvas : Behaviour { }
}
