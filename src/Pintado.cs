/*
 * Tracks a fill value clamped to 0–100, scales the pintado image's width to match it, and logs
 * when the value reaches 100.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Pintado : MonoBehaviour {

	public Image pintado;
	float hp;
	// Use this for initialization
	void Start () {
		hp = 0;
	}
	
	public void Pintar(float cantidad)
	{
		hp = Mathf.Clamp (hp+cantidad, 0, 100);
		pintado.transform.localScale = new Vector2(hp/100f, 1);
		Debug.Log (hp);
		if(hp == 100) completado();
	}

	public void reducir(float cantidad)
	{
		// Once the value is 100, reductions are ignored, so completion cannot be undone.
		if(hp < 100)
		{
			hp = Mathf.Clamp (hp-cantidad, 0, 100);
			pintado.transform.localScale = new Vector2(hp/100f, 1);
		}
	}

	public void completado(){
		Debug.Log ("Graaffiti completo");
	}

}
