using UnityEngine;

/// <summary>
/// The player's totals, kept across scenes. score is the earnings (shown as "Total Earning: $")
/// and dollar the score (shown as "Score:"); every hit adds its points to both.
/// </summary>
public class ScoreManager : MonoBehaviour {
	public static int score;
	public static int dollar;

	public void AddScore (int points) {
		score += points;
		dollar += points;
	}
}
