// Stand-in for UNet's SyncListFloat (UnityEngine.Networking), written for this project's scripts; not Unity's code.
// On the one-process host there is no client to keep in step: a plain list of floats.
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public class SyncListFloat : List<float>
    {
    }
}
