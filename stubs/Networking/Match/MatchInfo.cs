// Stand-in for UNet's MatchInfo (UnityEngine.Networking.Match), written for this project's scripts; not Unity's code.

namespace UnityEngine.Networking.Match
{
    public class MatchInfo
    {
        public ulong networkId;
    }
}
