using UnityEngine;

/// <summary>
/// Spawns a carrinhoPrefab at this object's position every tempoSpaw seconds.
/// </summary>
public class SpawnCarrinho : MonoBehaviour
{
    //variaveis declaradas
    public GameObject carrinhoPrefab;
    public Transform limite;
    private float tempTime, tempoSpaw = 13f;

    private float posLim;

    // Start is called before the first frame update
    void Start()
    {
        posLim = limite.position.x;
    }

    // Update is called once per frame
    void Update()
    {
        tempTime += Time.deltaTime;
        // The timer resets to zero, so any leftover past 13 s is dropped and the spacing is
        // slightly over 13 s.
        if(tempTime >= tempoSpaw) {
            tempTime = 0;
            Spawn();
        }
    }
    void Spawn() {
        //-->spawna o carrinho
        GameObject car = Instantiate(carrinhoPrefab);
        float posY = Random.Range(posLim, posLim);
        car.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
    }
}
