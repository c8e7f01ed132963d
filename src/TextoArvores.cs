/*
 * Holds four text transforms, each paired with a marker where Player.textoArvores places it at
 * start.
 */
using UnityEngine;

public class TextoArvores : MonoBehaviour {

public Transform textoQua;
public Transform aQua;

public Transform textoJequi;
public Transform bJequi;

public Transform textoGuapu;
public Transform  cGuapu;

public Transform textoAla;
public Transform dAla;
}
