// Stand-in for Google Play Games: sign-in succeeds for a local offline player; achievements, increments and
// scores are kept in memory for the run and printed, and the achievements and leaderboard screens print them.
// No server is reached.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        internal static PlayGamesPlatform instance;
        public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();

        readonly LocalPlayer player = new LocalPlayer();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        readonly Dictionary<string, int> steps = new Dictionary<string, int>();
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => player;

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (player.authenticated)
            {
                achievements[achievementID] = Math.Max(progress, achievements.GetValueOrDefault(achievementID));
                Engine.Print($"Play Games: achievement {achievementID} {progress:F0}%");
            }
            callback?.Invoke(player.authenticated);
        }

        public void IncrementAchievement(string achievementID, int stepsToIncrement, Action<bool> callback)
        {
            if (player.authenticated)
            {
                steps[achievementID] = steps.GetValueOrDefault(achievementID) + stepsToIncrement;
                Engine.Print($"Play Games: achievement {achievementID} +{stepsToIncrement} steps, {steps[achievementID]} in all");
            }
            callback?.Invoke(player.authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (player.authenticated)
            {
                scores[board] = Math.Max(score, scores.GetValueOrDefault(board));
                Engine.Print($"Play Games: score {score} sent to {board}");
            }
            callback?.Invoke(player.authenticated);
        }

        public void ShowAchievementsUI()
        {
            Engine.Print("Play Games achievements: " + (achievements.Count + steps.Count == 0 ? "none yet"
                : string.Join(", ", achievements.Select(a => $"{a.Key} {a.Value:F0}%").Concat(steps.Select(s => $"{s.Key} {s.Value} steps")))));
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            Engine.Print($"Play Games leaderboard {leaderboardId}: " + (scores.TryGetValue(leaderboardId, out long best) ? $"{player.name} {best}" : "no scores yet"));
        }

        class LocalPlayer : ILocalUser
        {
            public readonly string name = "local offline player";
            public bool authenticated { get; private set; }
            public void Authenticate(Action<bool> callback)
            {
                // Sign-in here always succeeds at once; the real Play Games sign-in can fail or be
                // cancelled.
                authenticated = true;
                Engine.Print("Play Games: signed in as " + name);
                callback?.Invoke(true);
            }
        }
    }
}
