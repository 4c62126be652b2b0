// Stand-in for the Unity engine's Mathf (UnityEngine), written for this project's scripts; not Unity's code.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        internal const float Deg2Rad = (float)(Math.PI / 180.0);
        internal const float Rad2Deg = (float)(180.0 / Math.PI);

        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static int Abs(int value) { return Math.Abs(value); }
        public static float Min(float a, float b) { return a < b ? a : b; }
        public static int Min(int a, int b) { return a < b ? a : b; }
        public static float Max(float a, float b) { return a > b ? a : b; }
        public static int Max(int a, int b) { return a > b ? a : b; }
        public static float Log(float f) { return (float)Math.Log(f); }
        public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }

        // The shortest signed difference from current to target, in degrees (-180..180].
        public static float DeltaAngle(float current, float target)
        {
            float delta = (target - current) % 360f;
            if (delta > 180f)
            {
                delta -= 360f;
            }
            else if (delta <= -180f)
            {
                delta += 360f;
            }
            return delta;
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        internal static float Clamp01(float value)
        {
            return Clamp(value, 0f, 1f);
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp01(t);
        }

        // A critically damped spring (its rate 2 / smoothTime) pulls the value towards the target; the spring's
        // equation is solved exactly over the frame's deltaTime, and the value never passes the target.
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            float rate = 2f / Max(0.0001f, smoothTime);
            float offset = current - target;
            float dt = Time.deltaTime;
            double k = currentVelocity + rate * offset;
            double decay = Math.Exp(-rate * dt);
            float next = target + (float)((offset + k * dt) * decay);
            currentVelocity = (float)((currentVelocity - rate * k * dt) * decay);
            if ((offset < 0f && next > target) || (offset > 0f && next < target))
            {
                next = target;
                currentVelocity = 0f;
            }
            return next;
        }
    }
}
