/*
 * Destroys its game object once no camera renders it any longer.
 */
using UnityEngine;

public class BecameInvisible : MonoBehaviour {

	private void OnBecameInvisible () {

		Destroy(gameObject);
		
	}
}
