// Stand-in for the engine's UI canvas, written from the scripts' calls: nothing is drawn; whether it is
// enabled is kept (Behaviour.enabled), and whether the host sets it in world space (else it is the whole screen).
namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, WorldSpace }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
    }
}
