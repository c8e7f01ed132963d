/*
 * Holds botao; Player starts it at A's position and moves it toward B's.
 */
using UnityEngine;

public class botaoProsseguir : MonoBehaviour {

public Transform botao;
public Transform A;
public Transform B;
}
