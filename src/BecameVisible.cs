/*
 * Re-enables this component whenever its renderer becomes visible to a camera.
 */
using UnityEngine;

public class BecameVisible : MonoBehaviour {

	void OnBecameVisible() {
		enabled = true;
		
	}
}
