/*
 * Gives the dart full gravity on its first collision, so it falls.
 */
using UnityEngine;

public class Dardo : MonoBehaviour {		


	
	 
	void OnCollisionEnter2D()
	{                     
		GetComponent<Rigidbody2D>().gravityScale = 1;		
	}


}
