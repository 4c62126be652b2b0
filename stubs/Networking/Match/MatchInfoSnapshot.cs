// Stand-in for UNet's MatchInfoSnapshot, a match as the match maker lists it (UnityEngine.Networking.Match), written
// for this project's scripts; not Unity's code.

namespace UnityEngine.Networking.Match
{
    public class MatchInfoSnapshot
    {
        public ulong networkId;
        public int averageEloScore;
    }
}
