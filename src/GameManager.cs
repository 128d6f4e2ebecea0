// The game's state, kept across scene loads.
public class GameManager {
	public static GameManager Instance = new GameManager();
	public bool b_IsFirstTime;
	public bool Scene2;
}
