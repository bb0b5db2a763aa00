using UnityEngine;
using UnityEngine.SceneManagement;

public class volverMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// M returns to the menu from any scene holding this.
		if(Input.GetKeyDown(KeyCode.M)) SceneManager.LoadScene("Menu");
	}
}
