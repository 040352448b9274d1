using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class target2girl : MonoBehaviour {

	private bool broken;
	
	public GameObject Splash;
	public GameObject FXSpawn;
	private Transform myTransform;
	private int score;
	private Text scoreText;
	
	private ScoreManager _ScorerManager;
	
	private MeshRenderer mesh;
	private GameManager _Manager;
	
	public float hitPoints = 90.0f;
	
	// Use this for initialization
	void Start ()
	{
		myTransform = transform;
		scoreText = GameObject.Find ("AddScore").GetComponent<Text>();
		_ScorerManager = FindObjectOfType<ScoreManager>();
		_Manager = FindObjectOfType<GameManager>();
	}
	
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// Every hit hides the mesh and costs 8 points; only the splash depends on hitPoints reaching
	/// 0.
	/// </summary>
	public void ApplyDamage (float damage)
	{
		//subtract the damage received from the target's total hitpoints
		hitPoints -= damage;
		
		//if the target has run out of hitPoints, spawn the splash effect
		if (hitPoints <= 0 && broken == false)
		{
			Instantiate(Splash, FXSpawn.transform.position, FXSpawn.transform.rotation);

		}
		mesh = gameObject.GetComponentInChildren<MeshRenderer>();
		mesh.enabled = false;
		//play the Add Score animation
		if (scoreText.GetComponent<Animation>())
		{
			scoreText.GetComponent<Animation>().CrossFade("move");
		}
		
		scoreText.text = "-8";
		score = -8;
		_Manager.BullEyeScore = _Manager.BullEyeScore + score;
		StartCoroutine("dowait");

		// Stops further collider hits during the 1.2 s before destruction.
		myTransform.GetComponent<BoxCollider>().enabled = false;
		
		// Must outlast the 1 s wait in dowait, or the coroutine dies with the object before
		// scoring.
		Destroy(gameObject, 1.2f);
	}
	
	private IEnumerator dowait()
	{
		yield return new WaitForSeconds(1f);
		_ScorerManager.AddScore(score);
		_Manager.targetSpawned--;
	}
	
}
