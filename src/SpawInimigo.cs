/*
 * Every 5 seconds of accumulated frame time, instantiates inimigoPrefab at this spawner's own
 * position. The timer resets to zero instead of subtracting, and it pauses while the object is
 * inactive.
 */
using UnityEngine;

public class SpawInimigo : MonoBehaviour {

	public GameObject inimigoPrefab;	
			
	public Transform limite;
	
	
	private float tempTime;  
	private float tempoSpaw = 5;  
	private float posLim;
	
	// Use this for initialization
	void Start () {
		posLim = limite.position.x;
	}
	
	// Update is called once per frame
	void Update () {
		
		tempTime += Time.deltaTime;
		
		if(tempTime >= tempoSpaw)
		{
			tempTime = 0;
			Spawn();
		}
		
	}

	private void Spawn()
	{
		GameObject inimigo = Instantiate(inimigoPrefab);
		
		float randomposY = Random.Range(posLim,posLim);
		
		inimigo.transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z);
	}
	

}
