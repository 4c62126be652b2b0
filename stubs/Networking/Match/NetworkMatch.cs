// Stand-in for UNet's match maker client NetworkMatch (UnityEngine.Networking.Match), written for this project's
// scripts; not Unity's code. The match maker service cannot be had here: each request is answered on the next frame
// as the service answers when no opponent exists. A test may set what the service holds (listedMatches, failCreate).
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking.Match
{
    public class NetworkMatch : MonoBehaviour
    {
        public delegate void DataResponseDelegate<T>(bool success, string extendedInfo, T responseData);

        // The matches the service lists (nobody hosts them, so joining one fails).
        public static List<MatchInfoSnapshot> listedMatches = new List<MatchInfoSnapshot>();
        // The service refuses to create a match.
        public static bool failCreate;

        static ulong lastNetworkId;

        [NonSerialized] readonly List<Action> answers = new List<Action>();

        static NetworkMatch()
        {
            EngineHost.ResetHooks.Add(() =>
            {
                listedMatches = new List<MatchInfoSnapshot>();
                failCreate = false;
                lastNetworkId = 0;
            });
        }

        public void CreateMatch(string matchName, uint matchSize, bool matchAdvertise, string matchPassword, string publicClientAddress, string privateClientAddress, int eloScoreForMatch, int requestDomain, DataResponseDelegate<MatchInfo> callback)
        {
            answers.Add(() =>
            {
                if (failCreate)
                {
                    callback(false, "The match could not be created", null);
                    return;
                }
                MatchInfo created = new MatchInfo();
                created.networkId = ++lastNetworkId;
                callback(true, "", created);
            });
        }

        public void ListMatches(int startPageNumber, int resultPageSize, string matchNameFilter, bool filterOutPrivateMatchesFromResults, int eloScoreTarget, int requestDomain, DataResponseDelegate<List<MatchInfoSnapshot>> callback)
        {
            answers.Add(() =>
            {
                List<MatchInfoSnapshot> page = new List<MatchInfoSnapshot>();
                for (int i = startPageNumber * resultPageSize; i < listedMatches.Count && page.Count < resultPageSize; i++)
                {
                    page.Add(listedMatches[i]);
                }
                callback(true, "", page);
            });
        }

        public void JoinMatch(ulong netId, string matchPassword, string publicClientAddress, string privateClientAddress, int eloScoreForClient, int requestDomain, DataResponseDelegate<MatchInfo> callback)
        {
            answers.Add(() => callback(false, "Nobody hosts match " + netId, null));
        }

        void Update()
        {
            Action[] due = answers.ToArray();
            answers.Clear();
            foreach (Action answer in due)
            {
                answer();
            }
        }
    }
}
