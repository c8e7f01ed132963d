/*
 * Shuttles the plataforma transform between Ini and Dest at 2 units per second, starting at Ini
 * and swapping its target each time one is reached.
 */
using UnityEngine;

public class PlataformaMovel : MonoBehaviour {


private float velocidade = 2;
public Transform plataforma;
public Transform Ini;
public Transform Dest;
private Vector3 destino;

	// Use this for initialization
	void Start () {
		plataforma.position = Ini.position;
		destino = Dest.position;
	}
	
	// Update is called once per frame
	void Update () {
		plataforma.position = Vector3.MoveTowards(plataforma.position,destino,velocidade*Time.deltaTime);
		// MoveTowards lands exactly on the target once within one step, so this equality holds on
		// arrival.
		if(plataforma.position == destino)
		{
			if(destino == Dest.position)
			{
				destino = Ini.position;
			}
			else if(destino == Ini.position)
			{
				destino = Dest.position;
			}
		}
	}
}
