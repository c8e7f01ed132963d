using UnityEngine;

/// <summary>
/// Opening-stage prop that rides along with the player while touching it and is destroyed on
/// hitting the ground.
/// </summary>
public class Aviao : MonoBehaviour {

public Transform poAviao;
Rigidbody2D aviaoRigidbody;




	// Use this for initialization
	void Start () {
		aviaoRigidbody = GetComponent<Rigidbody2D>();
		aviaoRigidbody.position = poAviao.position;
	}
	
	
	/// <summary>
	/// Parenting happens on every contact step, so the prop follows the player's movement.
	/// </summary>
	void OnCollisionStay2D(Collision2D col)
	{
		 switch(col.gameObject.tag)
		 {
			case "Player":
				transform.SetParent(col.transform);
			break;
			
		 }
	}
	void OnCollisionExit2D(Collision2D col)
	{
		 switch(col.gameObject.tag)
		 {
			case "Player":
				transform.SetParent(null);
			break;
			
		 }
	}
	void OnCollisionEnter2D(Collision2D col)
	{
		 switch(col.gameObject.tag)
		 {
			// Touching "chao" destroys the prop.
			case "chao":
				Destroy(gameObject);
			break;
			
		 }
	}
}
