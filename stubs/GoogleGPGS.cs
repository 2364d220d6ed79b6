// Stand-in for the Google Play Games (GPGS) multiplayer plug-in, a service that is not rebuilt
// here: a quick game request is printed. The other player's arrival is the example host's
// "opponent" command.
public class GoogleGPGS {
	static GoogleGPGS tek = new GoogleGPGS ();
	public static GoogleGPGS Instance () { return tek; }
	public void StartQuickGame (int minOpponents, int maxOpponents, int variant) {
		UnityEngine.Sahne.Yaz ("play games: quick game asked (" + minOpponents + ", " + maxOpponents + ", " + variant + ")");
	}
}
