// Stand-in for the Unity engine's social API local user (UnityEngine.SocialPlatforms, UnityEngine.SocialPlatforms.Impl), written for this project's scripts; not Unity's code.
// Signing in needs no service here: a local player signs in and stays signed in until the engine is reset.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    public class LocalUser : ILocalUser
    {
        bool signedIn;

        public bool authenticated
        {
            get { return signedIn; }
        }

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            if (callback != null)
            {
                callback(true);
            }
        }
    }
}
