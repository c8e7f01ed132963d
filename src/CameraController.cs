/*
 * Each frame copies the player's x onto the camera, but only while that x lies strictly between
 * the L and R markers; y and z are never changed.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

private	Player scriptPlayer;
public Transform L;
public Transform R;
private Vector3 destino;
private float velocidade = 0.5f;
	// Use this for initialization
	void Start () {
		// Looks the Player up once, so one must exist at start.
		scriptPlayer = FindObjectOfType(typeof(Player)) as Player;
	}
	
	// Update is called once per frame
	void Update () {
		if(scriptPlayer.transform.position.x > L.position.x)
		{
			if(scriptPlayer.transform.position.x < R.position.x)
			transform.position = new Vector3(scriptPlayer.transform.position.x,transform.position.y,transform.position.z);
		}
	}
}
