/*
 * Holds three inspector Transform references and has no behaviour of its own.
 */
using UnityEngine;

public class Fantasminha : MonoBehaviour {

public Transform fantasminha;
public Transform I;
public Transform D;

}
