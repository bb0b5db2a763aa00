using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement; 

public class Portada : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (Esperar());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Esperar()
	{
		// The title screen shows for three seconds, then opens the menu by itself.
		yield return new WaitForSeconds(3); //espera t tiempo después de esas acciones vuelve al menu
		SceneManager.LoadScene("Menu");
	}
}
