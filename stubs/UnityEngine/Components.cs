// Stand-in for the Unity engine: the components that the scripts use, holding their values.
// No physics or rendering: only scripts and the host change them.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Velocity only; Sleep then WakeUp leaves the body at rest.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void Sleep()
        {
            velocity = new Vector3(0, 0, 0);
        }

        public void WakeUp()
        {
        }
    }

    /// <summary>
    /// The engine sends trigger and collision messages only between objects with an enabled collider.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class WheelCollider : Collider
    {
        public float steerAngle;
        public float motorTorque;
        public float brakeTorque;

        /// <summary>
        /// The wheel's pose is its own transform's.
        /// </summary>
        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.position;
            quat = transform.rotation;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    /// <summary>
    /// Keeps the shader keywords that are switched on.
    /// </summary>
    public class Material
    {
        HashSet<string> keywords = new HashSet<string>();

        public void EnableKeyword(string keyword)
        {
            keywords.Add(keyword);
        }

        public void DisableKeyword(string keyword)
        {
            keywords.Remove(keyword);
        }

        public bool IsKeywordEnabled(string keyword)
        {
            return keywords.Contains(keyword);
        }
    }

    public class Light : Behaviour
    {
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;

        /// <summary>
        /// An inactive object's animation does not play.
        /// </summary>
        public void Play()
        {
            if (gameObject.activeSelf)
            {
                isPlaying = true;
            }
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The camera on the active scene's object tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.Objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public class ParticleSystem : Component
    {
        public struct EmissionModule
        {
        }
    }
}
