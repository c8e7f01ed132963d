using UnityEngine;

/// <summary>
/// Cage with two states: element 0 closed, element 1 open. The array needs at least two entries.
/// </summary>
public class Jaula : MonoBehaviour
{
    //variaveis declaradas
    public GameObject[] estadoJaula; 
    private bool aberto;
    // Start is called before the first frame update
    void Start()
    {
        estadoJaula[0].SetActive(true);
        estadoJaula[1].SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void interacao() {
        // Opening happens only once; later calls do nothing.
        if (!aberto) {
            aberto = !aberto;
            estadoJaula[0].SetActive(!estadoJaula[0].activeSelf);
            estadoJaula[1].SetActive(!estadoJaula[1].activeSelf);

        }
    }
}
