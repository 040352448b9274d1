/*
 * Handles a shootable target. Each ApplyDamage call hides the mesh, shows a red "+8" popup on the
 * "AddScore" text and adds 8 to GameManager.BullEyeScore at once. One second later it passes 8 to
 * ScoreManager.AddScore and decrements GameManager.targetSpawned. The object loses its collider,
 * has its rotation unfrozen, and is destroyed 1.2 s after the hit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Target : MonoBehaviour 
{
	public float hitPoints = 90;
	bool broken = false;
	public GameObject Splash,FXSpawn;
	Transform myTransform;
	Rigidbody rigid;
	private int score;
	Text scoreText;
	ScoreManager _ScorerManager;
	MeshRenderer mesh;
	GameManager _Manager;
	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
		
		rigid = GetComponent<Rigidbody>();
		
		rigid.freezeRotation = true;
		scoreText =GameObject.Find ("AddScore").GetComponent <Text>();
		_ScorerManager = FindObjectOfType<ScoreManager>();
		_Manager =FindObjectOfType <GameManager>();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	
	// Method for target to apply damage
	public void ApplyDamage(float damage)
	{
		hitPoints -= damage;
		
		// The splash effect needs hitPoints to reach 0; for example, 90 minus a 100-damage hit
		// gives -10. The steps after this if run on every call regardless.
		if (hitPoints <= 0 && !broken) 
		{
			Instantiate(Splash, FXSpawn.transform.position, FXSpawn.transform.rotation);
		}
		mesh = gameObject.GetComponentInChildren<MeshRenderer> ();
		mesh.enabled = false;
		if(scoreText.GetComponent<Animation>())
		{
			scoreText.GetComponent<Animation>().CrossFade("move");
		}
		scoreText.text = "+8";
		scoreText.color=Color.red;
		score =8;
		_Manager.BullEyeScore = _Manager.BullEyeScore + score;
		StartCoroutine("dowait");
		rigid.freezeRotation = false;
		myTransform.GetComponent<BoxCollider>().enabled = false;
		// 1.2 s outlasts dowait's one-second wait, so the delayed score and counter decrement run
		// before the object is destroyed.
		Destroy(gameObject, 1.2f);
	}
	IEnumerator dowait()
	{
		yield return new WaitForSeconds(1);
	_ScorerManager.AddScore(score);
		_Manager.targetSpawned--;
	}


}
