// A plain stand-in for the Unity engine, not the engine itself: vectors, turns and numbers, with
// only the members that the game's scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0.0f, 0.0f, 0.0f); }
        }

        public static Vector3 forward
        {
            get { return new Vector3(0.0f, 0.0f, 1.0f); }
        }

        public float magnitude
        {
            get { return MathF.Sqrt(Dot(this, this)); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        /// <summary>
        /// Moves current in a straight line toward target, by at most maxDistanceDelta.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            if (distance <= maxDistanceDelta || distance == 0.0f)
                return target;
            return current + toTarget * (maxDistanceDelta / distance);
        }

        /// <summary>
        /// Turns current toward target by at most maxRadiansDelta, and moves its length toward
        /// target's by at most maxMagnitudeDelta.
        /// </summary>
        public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
        {
            float currentLength = current.magnitude;
            float targetLength = target.magnitude;
            Vector3 from = current * (1.0f / currentLength);
            Vector3 to = target * (1.0f / targetLength);
            float cos = Math.Clamp(Dot(from, to), -1.0f, 1.0f);
            Vector3 direction = to;
            if (MathF.Acos(cos) > maxRadiansDelta)
            {
                // The unit vector at right angles to from, in the plane that holds both directions.
                Vector3 side = to - from * cos;
                side = side * (1.0f / side.magnitude);
                direction = from * MathF.Cos(maxRadiansDelta) + side * MathF.Sin(maxRadiansDelta);
            }
            float length = currentLength + Math.Clamp(targetLength - currentLength, -maxMagnitudeDelta, maxMagnitudeDelta);
            return direction * length;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0.0f, 0.0f, 0.0f, 1.0f); }
        }

        /// <summary>
        /// Degrees about z, then about x, then about y, as the engine turns.
        /// </summary>
        public static Quaternion Euler(Vector3 euler)
        {
            return Turn(new Vector3(0.0f, 1.0f, 0.0f), euler.y) * Turn(new Vector3(1.0f, 0.0f, 0.0f), euler.x) * Turn(Vector3.forward, euler.z);
        }

        /// <summary>
        /// Turns forward onto direction, with no roll about it.
        /// </summary>
        public static Quaternion LookRotation(Vector3 direction)
        {
            float yaw = MathF.Atan2(direction.x, direction.z);
            float pitch = -MathF.Atan2(direction.y, MathF.Sqrt(direction.x * direction.x + direction.z * direction.z));
            return Euler(new Vector3(pitch, yaw, 0.0f) * (180.0f / MathF.PI));
        }

        public static Quaternion Inverse(Quaternion q)
        {
            return new Quaternion(-q.x, -q.y, -q.z, q.w);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 axis = new Vector3(q.x, q.y, q.z);
            Vector3 t = Cross(axis, v) * 2.0f;
            return v + t * q.w + Cross(axis, t);
        }

        private static Quaternion Turn(Vector3 axis, float degrees)
        {
            float half = degrees * MathF.PI / 360.0f;
            Vector3 part = axis * MathF.Sin(half);
            return new Quaternion(part.x, part.y, part.z, MathF.Cos(half));
        }

        private static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }
    }

    public static class Mathf
    {
        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }

        public static float Min(float a, float b)
        {
            return Math.Min(a, b);
        }
    }

    public static class Random
    {
        /// <summary>
        /// Draws from its own System.Random; Unity's Random also has InitState to fix the seed,
        /// which this stub lacks, so runs cannot be repeated by seed.
        /// </summary>
        private static readonly System.Random generator = new System.Random();

        /// <summary>
        /// A whole number from min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}
