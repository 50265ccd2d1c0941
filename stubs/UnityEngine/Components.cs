// A stand-in for the Unity engine, not the engine: the built-in components the scripts use.
using System.Collections.Generic;

namespace UnityEngine {
    public class Material {
        public Color color = Color.white;
    }

    public class Texture2D : Object {
        public Texture2D(int width, int height) { }
    }

    public class Renderer : Component {
        public Material material = new Material();
        public bool enabled = true;
        internal override void Copied(Dictionary<Object, Object> map) { material = new Material { color = material.color }; }
    }

    public class SpriteRenderer : Renderer { }

    public class Animator : Behaviour {
        public Dictionary<string, object> values = new Dictionary<string, object>();
        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetBool(string name, bool value) { values[name] = value; }
        internal override void Copied(Dictionary<Object, Object> map) { values = new Dictionary<string, object>(values); }
    }

    public class Light : Behaviour {
        public float intensity = 1;
    }

    // Orthographic; the aspect comes from Screen.
    public class Camera : Behaviour {
        public float orthographicSize = 5;

        /// <summary>
        /// Any object tagged MainCamera with a Camera counts here even if the camera is disabled;
        /// Unity returns only an enabled camera.
        /// </summary>
        public static Camera main {
            get {
                foreach (GameObject g in Engine.Live())
                    if (g.tag == "MainCamera" && g.GetComponent<Camera>() != null) return g.GetComponent<Camera>();
                return null;
            }
        }

        float halfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

        public Vector3 WorldToViewportPoint(Vector3 p) {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / (2 * halfWidth) + 0.5f, (p.y - c.y) / (2 * orthographicSize) + 0.5f, p.z - c.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v) {
            Vector3 c = transform.position;
            return new Vector3(c.x + (v.x - 0.5f) * 2 * halfWidth, c.y + (v.y - 0.5f) * 2 * orthographicSize, c.z + v.z);
        }
    }

    public class CharacterController : Component {
        /// <summary>
        /// Moves in x and z by speed times deltaTime with no gravity and no collision, whereas
        /// Unity's SimpleMove applies gravity and stops at colliders.
        /// </summary>
        public void SimpleMove(Vector3 speed) {
            transform.position = transform.position + new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
        }
    }

    public class Rigidbody2D : Component {
        public Vector2 velocity;
        public float mass = 1, gravityScale = 1;
        internal Vector2 force;
        public void AddForce(Vector2 f) { force = new Vector2(force.x + f.x, force.y + f.y); }
    }

    public class Collider2D : Behaviour {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D {
        public Collider2D collider;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }
}
