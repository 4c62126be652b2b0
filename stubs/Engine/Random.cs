// Stand-in for the Unity engine's Random (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        // The maximum is excluded.
        public static int Range(int min, int max)
        {
            if (max <= min)
            {
                return min;
            }
            return generator.Next(min, max);
        }

        // The maximum is included.
        public static float Range(float min, float max)
        {
            double unit = generator.Next(0, int.MaxValue) / (double)(int.MaxValue - 1);
            return (float)(min + (max - min) * unit);
        }
    }
}
