/*
 * Keeps a paint amount clamped to 0–100 that Pintar raises and Reducir lowers, and scales the
 * pintura image's width to match it. Reaching exactly 100 loads the Ganado scene. Every frame,
 * Update chooses the sprite for the Rayo object from six bands of that amount.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Pintura: MonoBehaviour{

	public Image pintura;
    public SpriteRenderer UIImagen;
    public GameObject g;
	float pint;
	// Use this for initialization
	void Start () {
        
        pint = 0;
        // An object named Rayo with a SpriteRenderer must exist in the scene, or Start fails here.
        UIImagen = GameObject.Find("Rayo").GetComponent<SpriteRenderer>();
        
        UIImagen.sprite = Resources.Load<Sprite>("Rayos/rayo_vacio");
    }

    void Update()

    {
        if (pint == 0) {
            UIImagen.sprite = Resources.Load<Sprite>("Rayos/rayo_vacio");
        }

        // Bands include their upper bound: 20 shows rayo_1 and 20.1 shows rayo_2.
        if (pint > 0 && pint <= 20)
        {

            UIImagen.sprite = Resources.Load<Sprite>("Rayos/rayo_1");
        }

        if (pint > 20 && pint <= 40)
        {

            UIImagen.sprite = Resources.Load<Sprite>("Rayos/rayo_2");
        }
        if (pint > 40 && pint <= 60)
        {

            UIImagen.sprite = Resources.Load<Sprite>("Rayos/rayo_3");
        }
        if (pint > 60 && pint <= 80)
        {

            UIImagen.sprite = Resources.Load<Sprite>("Rayos/rayo_4");
        }
        if (pint > 80 && pint <= 100)
        {

            UIImagen.sprite = Resources.Load<Sprite>("Rayos/rayo_5");
        }

    }

    public void Pintar(float c)
	{
		pint = Mathf.Clamp (pint+c, 0, 100);
		pintura.transform.localScale = new Vector2(pint/100f, 1);

		// Clamping makes the exact match reachable: 99.8 + 0.4 gives 100.2, which clamps to 100.
		if(pint == 100)
		{
			completo();
		}
	}

	public void Reducir(float c)
	{
		if(pint < 100)
		{
			pint = Mathf.Clamp (pint-c, 0, 100);
			pintura.transform.localScale = new Vector2(pint/100f, 1);
		}
	}

	public void completo(){
        SceneManager.LoadScene("Ganado");
        Debug.Log ("Graffiti completado");
	}

}
