/*
 * Runs an enemy that chases the player, turns to face them, fires sideways shots at random and
 * shows its health on a bar. Start fills health to the maximum and moves the enemy onto the
 * SpawInimigo object's position, so the scene needs both a Player and a SpawInimigo. Each Update
 * advances the shot timer, then turns, moves and rescales the bar. flip keeps the shot speed's
 * sign matched to the facing, and each player shot removes one point until the object is
 * destroyed.
 */
using UnityEngine;

public class Inimigo : MonoBehaviour
{
    //variaveis declarads
    private float velocidade = 1, tempTiro = 2.5f, velocidadeTiro = 4, vidaMaxIni = 3;
    private int chanceTiro = 50, rand;
    private bool olhandoEsquerdainimigo;
    public GameObject tiroPrefab;
    public Transform dardoPosi;
    private Player scriptPlayer;
    private float tempTimeTiro;

    //variaveis de Vida
    private float vidaIni;
    public Transform barraVidaIni;
    private float percentVidaIni;

    private SpawInimigo scriptSpawn;
    // Start is called before the first frame update
    void Start()
    {
        setandoValorVida();
        scriptPlayer = FindObjectOfType(typeof(Player)) as Player;
        scriptSpawn = FindObjectOfType(typeof(SpawInimigo)) as SpawInimigo;
        transform.position = scriptSpawn.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        tempTimeTiro += Time.deltaTime;
        if (tempTimeTiro >= tempTiro) {
            tempTimeTiro = 0;
            rand = Random.Range(0, 100);
            // Random.Range with int bounds excludes 100, so rand runs 0 to 99 and 51 of those
            // values pass: about a 51 percent chance every 2.5 seconds.
            if (rand <= chanceTiro) {
                atirar();
            }
        }

        verificaLadoinimigo();
        Seguir();
        // Example: with a maximum of 3, one hit gives 2 / 3 ≈ 0.67, which atualizaBarraVida writes
        // as the bar's x scale.
        percentVidaIni = vidaIni / vidaMaxIni;
        atualizaBarraVida();
    }

    private void Seguir() {
        //->caso a vida seja maior que 0, o inimigo percebe a posicao do personagem e persegue o mesmo
        if (vidaIni >= 1) {
            transform.position = Vector3.MoveTowards(transform.position, scriptPlayer.transform.position, velocidade * Time.deltaTime);
        }
    }

    void flip() {
        olhandoEsquerdainimigo = !olhandoEsquerdainimigo;
        Vector3 escala = transform.localScale;
        escala.x *= -1;
        // Negating here keeps the shot moving the way the sprite faces: +4 while facing right, -4
        // after the first flip.
        velocidadeTiro *= -1;
        transform.localScale = escala;
    }

    private void verificaLadoinimigo() {
        if(transform.position.x > scriptPlayer.transform.position.x && !olhandoEsquerdainimigo) {
            flip();
        }
        else if (transform.position.x < scriptPlayer.transform.position.x && olhandoEsquerdainimigo) {
            flip();
        }
    }

    private void atirar() {
        //-->atirar
        GameObject tiroInimigo = Instantiate(tiroPrefab);
        tiroInimigo.transform.position = dardoPosi.transform.position;
        if (olhandoEsquerdainimigo) {
            tiroInimigo.GetComponent<SpriteRenderer>().flipX = true;
        }
        tiroInimigo.GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadeTiro, 0);
    }

    private void OnTriggerEnter2D(Collider2D col) {
        switch (col.gameObject.tag) {
            case "tiroPersonagem":
                tomarDano(1);
                break;
        }
    }

    private void setandoValorVida() {
        vidaIni = vidaMaxIni;
        percentVidaIni = vidaIni / vidaMaxIni;
    }

    private void atualizaBarraVida() {
        //-->diminui a barra de vida
        Vector3 escala = barraVidaIni.localScale;
        escala.x = percentVidaIni;
        barraVidaIni.localScale = escala;
    }

    private void tomarDano(int danoTomado) {
        //-->toma dano
        vidaIni -= danoTomado;
        // Damage comes in whole points, so 3 health ends on the third player shot.
        if (vidaIni <= 0) {
            Destroy(gameObject);
        }
    }
}
