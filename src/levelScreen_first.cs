/// <summary>
/// The level-select screen's choice: selectedLevel is the level played, 1..51.
/// </summary>
public class levelScreen_first {
	public static int selectedLevel = 1;
	public static int lastOpenLevel;
}
