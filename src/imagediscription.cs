/*
 * Drives a level-select panel in which a scrollbar is stepped by whole units and one of fifteen
 * level images is shown at a time. Start restores the scrollbar position from the float saved in
 * PlayerPrefs under "Level". next and previous move that scrollbar up or down by one unit each.
 * leveldiscription stores the chosen level number in the static MenuManager.LevelNo, then makes
 * the matching image the only visible one among the first fifteen entries of LevelImage. The
 * scrollbar and the images are never linked in this code; each is changed on its own.
 */
using UnityEngine;
using UnityEngine.UI;


public class imagediscription : MonoBehaviour {

	/// <summary>
	/// Needs at least 15 entries, because every case of leveldiscription writes indices 0 to 14; a
	/// shorter array throws IndexOutOfRangeException as soon as any level from 1 to 15 is chosen.
	/// Entry k belongs to level k+1, and entries past index 14 are never touched.
	/// </summary>
	public Image[] LevelImage;

	/// <summary>
	/// Unity's Scrollbar keeps its value between 0 and 1, so the whole-unit steps in next and
	/// previous always land on one end or the other.
	/// </summary>
	public Scrollbar  LevelSlider;




	// Use this for initialization
	void Start () {


		 // GetFloat returns 0 when the "Level" key has never been saved, so a first run starts the
		 // scrollbar at its 0 end. LevelSlider must be assigned in the inspector or this line
		 // throws NullReferenceException during Start.
		 LevelSlider.value = PlayerPrefs.GetFloat ("Level");

	
	
	}

	/// <summary>
	/// Adds 1 to the scrollbar value; after Unity clamps it, any start value such as 0.3 ends at 1.
	/// </summary>
	public void next(){

		LevelSlider.value++;

	}

	/// <summary>
	/// Subtracts 1 from the scrollbar value; after clamping, a value such as 0.6 ends at 0.
	/// </summary>
	public void previous(){

		LevelSlider.value--;


	}
	
	// Update is called once per frame
	void Update () {

	
	}


	/// <summary>
	/// Takes a level number from 1 to 15 and shows only that level's image.
	/// </summary>
	public void leveldiscription (int levelno){

		// Runs before the switch, so the number is stored even when it has no case, for example 0
		// or 16; in that case the images stay exactly as a previous call left them.
		MenuManager.LevelNo=  levelno;



		// Each case rewrites the enabled flag of all fifteen images, not just the new one, so the
		// image from the last choice is always hidden again. The index is one less than the level
		// number.
		switch (levelno) {


		// Level 1 shows LevelImage[0] and hides indices 1 to 14.
		case (1):
			LevelImage [0].enabled = true;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;
		case (2):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = true;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;
		case (3):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = true;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;
		case (4):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = true;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;

			break;
		case (5):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = true;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;
		case (6):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = true;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;
		case (7):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = true;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;
		case (8):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = true;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;
		case (9):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = true;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;
		// Level 10 shows LevelImage[9]; the index is the level number minus one, as in every case.
		case (10):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = true;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;
		case (11):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = true;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;	
		case (12):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = true;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;
			
		case (13):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = true;
			LevelImage [13].enabled = false;
			LevelImage [14].enabled = false;
			break;

		case (14):
			LevelImage [0].enabled = false;
			LevelImage [1].enabled = false;
			LevelImage [2].enabled = false;
			LevelImage [3].enabled = false;
			LevelImage [4].enabled = false;
			LevelImage [5].enabled = false;
			LevelImage [6].enabled = false;
			LevelImage [7].enabled = false;
			LevelImage [8].enabled = false;
			LevelImage [9].enabled = false;
			LevelImage [10].enabled = false;
			LevelImage [11].enabled = false;
			LevelImage [12].enabled = false;
			LevelImage [13].enabled = true;
			LevelImage [14].enabled = false;
			break;
	 
		// Level 15 reaches the highest index written, 14. The assignments here sit three to a line
		// but keep the same pattern: only the image at index 14 is enabled.
		case(15):
			LevelImage[0].enabled =  false;LevelImage[1].enabled =  false;LevelImage[2].enabled =  false;
			LevelImage[3].enabled =  false;	LevelImage[4].enabled =  false;	LevelImage[5].enabled =  false;
			LevelImage[6].enabled =  false;	LevelImage[7].enabled =  false;	LevelImage[8].enabled =  false;
			LevelImage[9].enabled =  false;LevelImage[10].enabled = false;	LevelImage[11].enabled = false;
			LevelImage[12].enabled = false;LevelImage[13].enabled= false;	LevelImage[14].enabled = true;
			break;
		
		}
	}
}
