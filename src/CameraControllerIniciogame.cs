using UnityEngine;

/// <summary>
/// Opening-stage camera that follows the player on each axis separately, each only inside its own
/// bounds.
/// </summary>
public class CameraControllerIniciogame : MonoBehaviour {

private	PlayerInicio scriptPlayer;
public Transform L;
public Transform R;
public Transform U;
public Transform D;
private Vector3 destino;


	// Use this for initialization
	void Start () {
		scriptPlayer = FindObjectOfType(typeof(PlayerInicio)) as PlayerInicio;
	}
	
	// Update is called once per frame
	void Update () {
		// The y follow needs D < y < U; outside that, y stays where it was and x still follows.
		if(scriptPlayer.transform.position.y > D.position.y)
		{
			if(scriptPlayer.transform.position.y < U.position.y)
			transform.position = new Vector3(transform.position.x,scriptPlayer.transform.position.y,transform.position.z);
		}
		// The x follow needs L < x < R and does not depend on the y bounds.
		if(scriptPlayer.transform.position.x > L.position.x)
		{
			if(scriptPlayer.transform.position.x < R.position.x)
			transform.position = new Vector3(scriptPlayer.transform.position.x,transform.position.y,transform.position.z);
		}
	}
}
