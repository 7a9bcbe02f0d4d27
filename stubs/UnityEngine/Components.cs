// Plain stand-in of the Unity engine (UnityEngine), not the engine: the built-in components and the
// UI fields that the game's scripts use. Nothing here simulates physics, sound or drawing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3 (1, 1, 1);
        public Transform parent;

        public Quaternion localRotation => rotation;
        public Matrix4x4 localToWorldMatrix => Matrix4x4.TRS (position, rotation, localScale);

        /// <summary>Moves along the transform's own axes.</summary>
        public void Translate (float x, float y, float z)
        {
            position = position + rotation * new Vector3 (x, y, z);
        }

        /// <summary>Turns the forward axis toward the target, keeping the world's up axis up.</summary>
        public void LookAt (Transform target)
        {
            Vector3 d = target.position - position;
            float flat = (float)Math.Sqrt (d.x * d.x + d.z * d.z);
            rotation = Quaternion.Euler ((float)(-Math.Atan2 (d.y, flat) * 180 / Math.PI), (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI), 0);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition {
            get => new Vector2 (position.x, position.y);
            set => position = new Vector3 (value.x, value.y, position.z);
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3 (1, 1, 1);
    }

    /// <summary>What the host hands to OnCollisionEnter and OnCollisionExit.</summary>
    public class Collision
    {
        public Collision (GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }

    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play () => isPlaying = true;
    }

    public struct Bounds
    {
        public Vector3 extents;
    }

    public class Renderer : Component
    {
        public Bounds bounds;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }

    /// <summary>Remembers each cube drawn, with the matrix and colour it was drawn in.</summary>
    public static class Gizmos
    {
        public static Matrix4x4 matrix;
        public static Color color;
        public static readonly List<(Vector3 center, Vector3 size, Matrix4x4 matrix, Color color)> cubes = new List<(Vector3, Vector3, Matrix4x4, Color)> ();

        public static void DrawCube (Vector3 center, Vector3 size) => cubes.Add ((center, size, matrix, color));
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        float fill = 1;
        public Color color = Color.white;

        public float fillAmount {
            get => fill;
            set => fill = Math.Clamp (value, 0f, 1f);
        }
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
