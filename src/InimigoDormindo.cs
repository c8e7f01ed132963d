using UnityEngine;

/// <summary>
/// Sleeping boss sprite that keeps facing the player.
/// </summary>
public class InimigoDormindo : MonoBehaviour
{
    //variaveis declaradas
    public Transform tranInimigoDor;
    public SpriteRenderer inimigoSR;
    private bool olhandoEID;
    private Player scriptPlayer;
    // Start is called before the first frame update
    void Start()
    {
        scriptPlayer = FindObjectOfType(typeof(Player)) as Player;
    }

    // Update is called once per frame
    void Update()
    {
        //--> verifica a posicao do boss e vira para o lado correspondente
        if (transform.position.x > scriptPlayer.transform.position.x && !olhandoEID) {
            flipIniD();
        }
        else if (transform.position.x < scriptPlayer.transform.position.x && olhandoEID) {
            flipIniD();
        }

    }

    private void flipIniD() {
        olhandoEID = !olhandoEID;
        Vector3 escala = transform.localScale;
        escala.x *= -1;
        transform.localScale = escala;
    }
}
