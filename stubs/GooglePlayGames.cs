// Stand-in for Google Play Games (a sign-in and game service that can't be had here): the screens
// are printed, from what Social holds.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Com.Google.Android.Gms.Games.Stats { }
namespace Com.Google.Android.Gms.Common.Api { }

namespace GooglePlayGames {

	public class PlayGamesPlatform {

		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform ();

		public void ShowLeaderboardUI (string leaderboardId) {
			Console.WriteLine ("leaderboard " + leaderboardId + ": best " + Social.Best.GetValueOrDefault (leaderboardId));
		}

		public void ShowAchievementsUI () {
			Console.WriteLine ("achievements: " + string.Join (", ", Social.Progress.Select (p => p.Key + " " + p.Value + "%")));
		}
	}
}
