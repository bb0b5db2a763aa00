using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player_Controller : MonoBehaviour {
	public float speed;
	public float maxSpeed;
		
	Rigidbody2D rb2d;
	Animator anim;

	BoxCollider edificio;

	bool pinta;
	bool pintando;
	bool oculto;

	GameObject pinturaBarra;

	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
		edificio = GetComponent<BoxCollider>();
		pinta = false;
		oculto = false;
		pinturaBarra = GameObject.Find ("PinturaBarra");
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetFloat ("Speed", Mathf.Abs(rb2d.velocity.x));
		anim.SetBool ("Pintando", pintando);

	}

    //maximo no supere la velocidad requerida
	void FixedUpdate ()
	{
		float h = Input.GetAxis("Horizontal");

		rb2d.AddForce(Vector2.right * speed * h);

		// Force builds speed, and the clamp caps horizontal speed at maxSpeed in both directions
		// while keeping vertical speed.
		float clampedSpeed = Mathf.Clamp (rb2d.velocity.x, -maxSpeed, maxSpeed);
		rb2d.velocity = new Vector2(clampedSpeed, rb2d.velocity.y);

		//Para voltear el personaje
		if(h > 0.1f)
		{
			// The scale sign flips the sprite; the 0.1 dead zone ignores tiny axis input.
			transform.localScale = new Vector3 (1f,1f,1f);
		}

		if(h < -0.1f)
		{
			transform.localScale = new Vector3 (-1f, 1f, 1f);
		}

		// Painting needs a building overlap, Space held and exactly zero horizontal speed, e.g.
		// 250 steps of 0.4 fill an empty bar; otherwise it drains.
		if(pinta == true && Input.GetKey(KeyCode.Space) && rb2d.velocity.x == 0)  //si está pintando y la velocidad es igual a 0 
		{
			pinturaBarra.SendMessage ("Pintar", 0.4f);
			pintando = true;
		}
		else
		{
			pinturaBarra.SendMessage ("Reducir", 0.1f);
			pintando = false;
		}


	}

	 
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Edificio")
		{
			pinta = true;
		}
		if(col.gameObject.tag == "Arbol")
		{
			oculto = true;
			StopAllCoroutines();
		}
	}

	void OnTriggerExit2D(Collider2D col)
	{
		if(col.gameObject.tag == "Edificio")
		{
			pinta = false;
		}
		if(col.gameObject.tag == "Arbol")
		{
			oculto = false;
		}
		if(col.gameObject.tag == "Vision")
		{
			StopAllCoroutines();
		}
	}
	void OnTriggerStay2D(Collider2D col)
	{
		if(col.gameObject.tag == "Vision")
		{
			// Standing in a police vision trigger while not behind a tree loses after one second;
			// leaving it or hiding before then stops the wait.
			if(oculto == false)
			{
				StartCoroutine (Esperar());
			
			}
		}
	}

	IEnumerator Esperar()
	{
		yield return new WaitForSeconds (1); 
		SceneManager.LoadScene("Perder");
	}
	}
