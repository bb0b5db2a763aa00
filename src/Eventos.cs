/*
 * Each frame, pressing R reloads Escena1 and pressing Q quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Eventos : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.R)) SceneManager.LoadScene("Escena1");
		if(Input.GetKeyDown(KeyCode.Q)) Salir();
	}
		
    static void Salir()
    {
        Application.Quit();
    }
}
