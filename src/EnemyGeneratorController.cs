using UnityEngine;

public class EnemyGeneratorController : MonoBehaviour {

	public GameObject policePrefab;
	public float generatorTimer = 1.75f;
	// Use this for initialization
	void Start () {
		// Spawns one police immediately, then another every generatorTimer seconds, 1.75 by
		// default.
		InvokeRepeating ("CreateEnemy", 0, generatorTimer);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void CreateEnemy()
	{
		Instantiate(policePrefab, transform.position, Quaternion.identity);
	}
}
