using UnityEngine;

public class PoliciaController : MonoBehaviour {

	Rigidbody2D rb2d;
	Animator anim;
	public float velocity = 2;

	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D>();
		// Set once at spawn: moves left at velocity units per second.
		rb2d.velocity = Vector2.left*velocity; 
	}
	
	// Update is called once per frame
	void Update () {
		anim = GetComponent<Animator>();
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Fin")
		{
			// Removed on reaching Fin.
			Destroy(gameObject); 
		}
	}
}
