/*
 * Holds a text transform and three markers whose positions PlayerInicio uses to move it.
 */
using UnityEngine;

public class TextoFantasminha : MonoBehaviour
{
    //variaveis declaradas
    public Transform texto, A, B, C;
}
