// Stand-in of the Unity engine (not Unity itself): sprites, renderers, the camera and the UI's Text and Image.
namespace UnityEngine
{
    public class Sprite
    {
        public string name;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    /// <summary>An orthographic camera; the last one made is the scene's camera.</summary>
    public class Camera : Component
    {
        public static Camera main { get; private set; }

        public float orthographicSize = 5f;

        public Camera()
        {
            main = this;
        }

        /// <summary>The camera's position plus the pixel's offset from the screen's centre.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 pixel)
        {
            float pixelsPerUnit = Screen.height / (2 * orthographicSize);
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (pixel.x - Screen.width / 2f) / pixelsPerUnit,
                               centre.y + (pixel.y - Screen.height / 2f) / pixelsPerUnit,
                               centre.z + pixel.z);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Image : Component
    {
        public Sprite sprite { get; set; }
    }
}
