// Plain stand-in for Unity's engine (UnityEngine): colliders, collisions, rigidbodies and the animator.
// Nothing is simulated: the host delivers the physics messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
        public override string ToString() => "Collision with " + gameObject?.name;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126,
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> values = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => values[name] = value;
        /// <summary>
        /// An unset name reads false with no message. Unity also gives false but warns that the
        /// parameter does not exist.
        /// </summary>
        public bool GetBool(string name) => values.TryGetValue(name, out bool v) && v;
    }
}
