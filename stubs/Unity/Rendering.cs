// Stands in for the Unity engine: renderers, materials, sprites, textures, colliders and cameras; they hold values and draw nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Material() { name = "Material"; }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            floats = new Dictionary<string, float>(source.floats);
        }

        public Color color { get; set; } = Color.white;

        public bool HasProperty(string property) { return property == "_Alpha" || property == "_Color" || floats.ContainsKey(property); }

        public void SetFloat(string property, float value) { lock (floats) floats[property] = value; }

        public float GetFloat(string property)
        {
            lock (floats) return floats.TryGetValue(property, out float v) ? v : property == "_Alpha" ? 1f : 0f;
        }
    }

    public class Texture2D : Object { }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }

    public class CanvasRenderer : Component
    {
        float alpha = 1f;

        public float GetAlpha() { return alpha; }
        public void SetAlpha(float value) { alpha = value; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider { }

    public class Camera : Behaviour
    {
        public const float ViewWidth = 20f, ViewHeight = ViewWidth * 9f / 16f;

        // The first enabled live camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (GameObject root in Engine.Roots)
                    foreach (Camera c in root.GetComponentsInChildren<Camera>())
                        if (c.enabled && c.gameObject.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        // A fixed 16:9 view, ViewWidth world units wide, centred on the camera's position.
        public Vector3 ViewportToWorldPoint(Vector3 viewport)
        {
            Vector3 at = transform.position;
            // The camera's rotation and projection and the screen's aspect are ignored here. Unity
            // derives this point from all of them.
            return new Vector3(at.x + (viewport.x - 0.5f) * ViewWidth, at.y + (viewport.y - 0.5f) * ViewHeight, at.z + viewport.z);
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum GraphicsDeviceType { Null = 4 }
}
