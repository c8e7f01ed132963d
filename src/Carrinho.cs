using UnityEngine;

/// <summary>
/// Opening-stage cart that moves toward the object named "Destino" at 1 unit per second.
/// </summary>
public class Carrinho : MonoBehaviour {

SpawnCarrinho car;
public GameObject destCar;


private float velocidade = 1;

	// Use this for initialization
	void Start () {
		// Overwrites the value set in the Inspector with the scene object named "Destino".
		destCar = GameObject.Find("Destino");
		car = FindObjectOfType(typeof(SpawnCarrinho)) as SpawnCarrinho;
	}
	
	// Update is called once per frame
	void Update () {
		
		// MoveTowards stops exactly on the destination and never overshoots.
		transform.position = Vector3.MoveTowards(transform.position,destCar.transform.position,velocidade*Time.deltaTime);
		
	
	}
}
