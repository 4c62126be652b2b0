// Stand-in for UNet's script attributes SyncVar, Command and ClientRpc (UnityEngine.Networking), written for this
// project's scripts; not Unity's code. They only mark members: nothing is generated from them here.
using System;

namespace UnityEngine.Networking
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SyncVarAttribute : Attribute
    {
        public string hook;
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CommandAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ClientRpcAttribute : Attribute
    {
    }
}
