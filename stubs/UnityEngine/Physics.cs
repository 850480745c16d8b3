// Stand-in for the game engine (UnityEngine), which cannot be had here: the least physics that
// lets a car drive. Every collider that can be met is a sphere about its object's position.
using System;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class WheelCollider : Collider
    {
        public float radius;
        public float mass;
        public float motorTorque;
        public float steerAngle;
    }

    public enum RigidbodyInterpolation
    {
        None,
        Interpolate
    }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public float drag;
        public bool isKinematic;
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public Vector3 centerOfMass;
        public RigidbodyInterpolation interpolation;

        public void Sleep() => velocity = angularVelocity = Vector3.zero;

        public void AddForce(Vector3 force) => velocity += force * (Time.deltaTime / mass);

        /// <summary>One frame: the motor torque of the enabled wheels among its children, over their
        /// radius, pushes the body along its forward direction, drag slows it, and the largest steer
        /// angle turns it as it goes, as on axles 2.5 units apart. A kinematic body stands still.</summary>
        internal void Move(float dt)
        {
            if (isKinematic)
            {
                velocity = Vector3.zero;
                return;
            }
            float force = 0f;
            float steer = 0f;
            foreach (Transform child in transform)
            {
                WheelCollider wheel = child.GetComponent<WheelCollider>();
                if (wheel && wheel.enabled)
                {
                    force += wheel.motorTorque / wheel.radius;
                    steer = Mathf.Abs(wheel.steerAngle) > Mathf.Abs(steer) ? wheel.steerAngle : steer;
                }
            }
            float speed = (velocity.magnitude + force / mass * dt) / (1f + drag * dt);
            transform.localEulerAngles.y += steer * speed * dt / 2.5f;
            velocity = transform.forward * speed;
            transform.position += velocity * dt;
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public class Collision
    {
        public Transform transform;
    }

    public static class Physics
    {
        /// <summary>Layers play no part in this stand-in.</summary>
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
        {
        }

        /// <summary>The nearest enabled sphere that the ray enters within maxDistance; a ray that
        /// starts inside a sphere does not hit it.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (SphereCollider sphere in Engine.All<SphereCollider>())
            {
                Vector3 offset = origin - sphere.transform.position;
                float along = Vector3.Dot(offset, direction);
                float outside = Vector3.Dot(offset, offset) - sphere.radius * sphere.radius;
                float discriminant = along * along - outside;
                if (!sphere.enabled || outside <= 0f || along > 0f || discriminant < 0f)
                {
                    continue;
                }
                float distance = -along - MathF.Sqrt(discriminant);
                if (distance <= nearest)
                {
                    nearest = distance;
                    hitInfo.transform = sphere.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }
}
