// Stand-in for the Chartboost ad SDK (an ad service that can't be had here): showing an ad prints it.
// The SDK's enums are in src/ChartboostSDK.
using System;

namespace ChartboostSDK {

	public class CBLocation {

		public static readonly CBLocation HomeScreen = new CBLocation ("Home Screen");

		readonly string name;

		CBLocation (string name) { this.name = name; }

		public override string ToString () { return name; }
	}

	public static class Chartboost {

		public static void showInterstitial (CBLocation location) {
			Console.WriteLine ("ad: interstitial at " + location);
		}
	}
}
