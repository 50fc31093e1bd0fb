using UnityEngine;

/// <summary>
/// Sits on the scene object named "Controller", which also carries the music's AudioSource. Holds
/// the state that the scripts share between scenes, and reads back on Start what they save.
/// </summary>
public class Controller : MonoBehaviour {

	// Selected character (1 to 6), its unlock flags (1 = owned) and prices. Character 1 is owned.
	public static int player = 1;
	public static int player01 = 1;
	public static int player02 = 0;
	public static int player03 = 0;
	public static int player04 = 0;
	public static int player05 = 0;
	public static int player06 = 0;
	public static int player02Price = 100;
	public static int player03Price = 200;
	public static int player04Price = 300;
	public static int player05Price = 400;
	public static int player06Price = 500;

	// Chosen stage (1 to 4), its unlock flags and prices. Stage 1 needs no flag.
	public static int location = 1;
	public static int location02 = 0;
	public static int location03 = 0;
	public static int location04 = 0;
	public static int location02Price = 300;
	public static int location03Price = 600;
	public static int location04Price = 900;

	// Saved coins and best score, the last run's score, money and multiplier.
	public static int totalMoney = 0;
	public static int record = 0;
	public static int total = 0;
	public static int money = 0;
	public static int times = 1;

	// Music: 0 on, 1 off. Volume step 0 to 5.
	public static int music = 0;
	public static int volume = 5;

	// The run's state.
	public static float speed = 0;
	public static float distance = 0;
	public static bool showingQuestion = false;
	public static bool playerCrashed = false;
	public static bool isPaused = false;
	public static bool canPlay = false;
	public static bool magnet = false;
	public static bool fuel = true;
	public static bool isJumping = false;
	public static bool isCrouch = false;

	void Start(){
		// Same keys as the scripts that save them; a missing key keeps the current value.
		totalMoney = PlayerPrefs.GetInt("TotalMoney", totalMoney);
		record = PlayerPrefs.GetInt("Record", record);
		music = PlayerPrefs.GetInt("Music", music);
		player02 = PlayerPrefs.GetInt("player02", player02);
		player03 = PlayerPrefs.GetInt("player03", player03);
		player04 = PlayerPrefs.GetInt("player04", player04);
		player05 = PlayerPrefs.GetInt("player05", player05);
		player06 = PlayerPrefs.GetInt("player06", player06);
		location02 = PlayerPrefs.GetInt("location02", location02);
		location03 = PlayerPrefs.GetInt("location03", location03);
		location04 = PlayerPrefs.GetInt("location04", location04);

		if(music != 1)
			GetComponent<AudioSource>().Play();
	}
}
