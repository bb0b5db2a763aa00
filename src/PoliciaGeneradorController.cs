using UnityEngine;

public class PoliciaGeneradorController : MonoBehaviour {

	public GameObject EnemyPrefab;
	public float generadorTimer;
	// Use this for initialization
	void Start () {
		// First police appears at once, then one every generadorTimer seconds, set in the
		// Inspector.
		InvokeRepeating("crearPolicia", 0, generadorTimer); //generador tiempo cada cuando aparece el policia
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void crearPolicia()
	{
		Instantiate (EnemyPrefab, transform.position, Quaternion.identity); //genera el enemigo (policia)
	}
}
