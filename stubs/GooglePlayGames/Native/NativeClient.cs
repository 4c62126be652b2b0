// Stand-in for the Google Play Games plugin's client (GooglePlayGames.Native), written for this project's scripts; not the plugin's code.
// It keeps in memory what the Play Games service would keep for the signed-in player: unlocked achievements, steps of incremental ones, best leaderboard scores.
using System.Collections.Generic;
using System.IO;

namespace GooglePlayGames.Native
{
    internal class NativeClient
    {
        readonly List<string> achievementOrder = new List<string>();
        readonly HashSet<string> unlocked = new HashSet<string>();
        readonly Dictionary<string, int> steps = new Dictionary<string, int>();
        readonly List<string> boardOrder = new List<string>();
        readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public void Unlock(string achievementID)
        {
            Note(achievementID);
            unlocked.Add(achievementID);
        }

        /// <summary>
        /// Steps only add up in this stub, with no total to cap them and no unlock when the total
        /// is reached. In Play Games, reaching an incremental achievement's total steps unlocks it.
        /// </summary>
        public void Increment(string achievementID, int count)
        {
            Note(achievementID);
            int now;
            steps.TryGetValue(achievementID, out now);
            steps[achievementID] = now + count;
        }

        public void SubmitScore(string board, long score)
        {
            long old;
            if (!best.TryGetValue(board, out old))
            {
                boardOrder.Add(board);
                best[board] = score;
            }
            else if (score > old)
            {
                best[board] = score;
            }
        }

        public void PrintAchievements(TextWriter output)
        {
            output.WriteLine("Play Games achievements:");
            foreach (string id in achievementOrder)
            {
                List<string> parts = new List<string>();
                if (unlocked.Contains(id))
                {
                    parts.Add("unlocked");
                }
                if (steps.ContainsKey(id))
                {
                    parts.Add(steps[id] + " steps");
                }
                output.WriteLine("  " + id + ": " + string.Join(", ", parts));
            }
            if (achievementOrder.Count == 0)
            {
                output.WriteLine("  (none)");
            }
        }

        public void PrintLeaderboards(TextWriter output)
        {
            output.WriteLine("Play Games leaderboards:");
            foreach (string board in boardOrder)
            {
                output.WriteLine("  " + board + ": " + best[board]);
            }
            if (boardOrder.Count == 0)
            {
                output.WriteLine("  (none)");
            }
        }

        void Note(string achievementID)
        {
            if (!achievementOrder.Contains(achievementID))
            {
                achievementOrder.Add(achievementID);
            }
        }
    }
}
