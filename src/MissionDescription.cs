/*
 * Sets the mission briefing once in Start, based on MenuManager.LevelNo set in the menu scene.
 * Levels 1 to 15 each get a fixed text of time, bullet count and required score, and LevelNo 111
 * gets a bonus-level title and description.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionDescription : MonoBehaviour {
	public Text description,TargetDes;
	// Use this for initialization
	void Start () {
		// The checks are independent ifs on distinct values, so at most one matches, and their
		// order, with 111 placed between 5 and 6, does not matter. Any other LevelNo, such as 0
		// before a level button is pressed, leaves both texts as set in the editor.
		if (MenuManager.LevelNo == 1) {
		
			// The runs of spaces and the blank lines are literal layout for the Text component, so
			// the values line up only as far as the padding in each string allows.
			description.text = "• TIME:                          50\n\n• BULLETS:                    10\n\n• REQUIRED SCORE:     40";
		}
		if (MenuManager.LevelNo == 2) {
			description.text = "• TIME:                          50\n\n• BULLETS:                    25\n\n• REQUIRED SCORE:  120";
		}
		if (MenuManager.LevelNo == 3) {
			
			description.text = "• TIME:                          50\n\n• BULLETS:                    13\n\n• REQUIRED SCORE:   72";
		}
		if (MenuManager.LevelNo == 4) {
			description.text = "• TIME:                          120\n\n• BULLETS:                    23\n\n• REQUIRED SCORE:  144";
		}
		if (MenuManager.LevelNo == 5) {
			description.text = "• TIME:                          60\n\n• BULLETS:                    10\n\n• REQUIRED SCORE:   40";
		}
		if (MenuManager.LevelNo == 111) {
			// Only the bonus level changes TargetDes; for levels 1 to 15 it keeps its editor text.
			TargetDes.text = "Bonus Level";
			description.text = "• Shoot multiple objects to complete this bonus level.\n\n• Limited bullets and time.\n\n• Collect maximum score to unlock new weapons";
		}
		if (MenuManager.LevelNo == 6) {
			description.text = "• TIME:                          90\n\n• BULLETS:                    25\n\n• REQUIRED SCORE:  150";
		}
		if (MenuManager.LevelNo == 7) {
			description.text = "• TIME:                          80\n\n• BULLETS:                    21\n\n• REQUIRED SCORE:  136";
		}
		if (MenuManager.LevelNo == 8) {
			description.text = "• TIME:                          80\n\n• BULLETS:                    23\n\n• REQUIRED SCORE:  120";
		}
		if (MenuManager.LevelNo == 9) {
			description.text = "• TIME:                          90\n\n• BULLETS:                    10\n\n• REQUIRED SCORE:  150";
		}
		if (MenuManager.LevelNo == 10) {
			description.text = "• TIME:                          130\n\n• BULLETS:                    21\n\n• REQUIRED SCORE:  136";
		}
		if (MenuManager.LevelNo == 11) {
			description.text = "• TIME:                          90\n\n• BULLETS:                    50\n\n• REQUIRED SCORE:  250";
		}
		if (MenuManager.LevelNo == 12) {
			description.text = "• TIME:                          150\n\n• BULLETS:                    35\n\n• REQUIRED SCORE:  200";
		}
		if (MenuManager.LevelNo == 13) {
			description.text = "• TIME:                          120\n\n• BULLETS:                    30\n\n• REQUIRED SCORE:  200";
		}
		if (MenuManager.LevelNo == 14) {
			description.text = "• TIME:                          130\n\n• BULLETS:                    30\n\n• REQUIRED SCORE:  150";
		}
		if (MenuManager.LevelNo == 15) {
			description.text = "• TIME:                          130\n\n• BULLETS:                    38\n\n• REQUIRED SCORE:  224";
		}
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
