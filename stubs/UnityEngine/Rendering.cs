// Stand-in for the engine's renderers, materials, textures and sprites, written from the scripts' calls:
// nothing is drawn; what a script sets (textures, colours, offsets, sprites, enabled) is kept to be read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        // The materials the host gives (null entries are blank materials); none given means one.
        public Material[] sharedMaterials;
        [System.NonSerialized] Material[] instances;
        [System.NonSerialized] Renderer owner;

        // Per-renderer copies of sharedMaterials, made on first read; the same instances afterwards.
        public Material[] materials
        {
            get
            {
                if (owner != this)
                {
                    var shared = sharedMaterials == null || sharedMaterials.Length == 0 ? new Material[1] : sharedMaterials;
                    instances = new Material[shared.Length];
                    for (int i = 0; i < shared.Length; i++) instances[i] = shared[i] == null ? new Material() : new Material(shared[i]);
                    owner = this;
                }
                return instances;
            }
            set { sharedMaterials = instances = value; owner = this; }
        }

        public Material material { get { return materials[0]; } set { materials[0] = value; } }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;

        public Bounds bounds
        {
            get
            {
                Vector2 size = sprite == null ? Vector2.zero : sprite.size;
                Vector3 scale = transform.lossyScale;
                // Unity's bounds follow the sprite's pivot and grow with rotation; here the box is
                // centred on the position and rotation is ignored.
                return new Bounds(transform.position, new Vector3(size.x * scale.x, size.y * scale.y, 0f));
            }
        }
    }

    public class TrailRenderer : Renderer
    {
        public int clearCount;
        public void Clear() { clearCount++; }
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Dictionary<string, Color> colors = new Dictionary<string, Color> { { "_Color", Color.white } };
        public Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();

        public Material() { }

        public Material(Material source)
        {
            name = source.name + " (Instance)";
            mainTexture = source.mainTexture;
            colors = new Dictionary<string, Color>(source.colors);
            textureOffsets = new Dictionary<string, Vector2>(source.textureOffsets);
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public void SetColor(string name, Color value) { colors[name] = value; }
        public Color GetColor(string name) { return colors.TryGetValue(name, out var c) ? c : default(Color); }
        public void SetTextureOffset(string name, Vector2 value) { textureOffsets[name] = value; }
        public Vector2 GetTextureOffset(string name) { return textureOffsets.TryGetValue(name, out var v) ? v : Vector2.zero; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Sprite : Object
    {
        public Vector2 size = new Vector2(1f, 1f);
    }
}
