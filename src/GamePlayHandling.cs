/// <summary>
/// Match state shared by the scripts. Play is offline unless matchmaking switches it.
/// </summary>
public class GamePlayHandling {
	public static bool isOfflineMode = true;
	public static bool JoinedRoomForceFully;
	// the opponent's running score, written by setOtherScore
	public static int otherScore;
}
