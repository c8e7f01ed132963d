/*
 * Holds texto; Player starts it at A's position and moves it toward B's.
 */
using UnityEngine;

public class TextoOnca : MonoBehaviour {

public Transform texto;
public Transform A;
public Transform B;
}
