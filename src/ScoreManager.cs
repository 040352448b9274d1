using UnityEngine;

/// <summary>
/// The player's totals, kept across scenes: earning (shown as "Total Earning: $") and score
/// (shown as "Score:"). Every hit adds its points to both.
/// </summary>
public class ScoreManager : MonoBehaviour {
	public static int earning;
	public static int score;

	public void AddScore (int points) {
		earning += points;
		score += points;
	}
}
