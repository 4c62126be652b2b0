// Stand-in for the Unity engine's UnityException (UnityEngine), written for this project's scripts; not Unity's code.
using System;

namespace UnityEngine
{
    internal class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}
