/*
 * Runs a boss with the same chase, facing, random firing and health-bar loop as the ordinary
 * enemy, but it rolls for a shot every second and has 5 health. Start finds an InimigoDormindo
 * component and the objects named "InimigoDormindoBoss" and "Inimigo", then hides the sleeping
 * object at once. FixedUpdate keeps the InimigoDormindo transform on the boss's position. When
 * health reaches zero the boss is not destroyed: the sleeping object is shown in its place and the
 * object named "Inimigo" is deactivated.
 */
using UnityEngine;

public class InimigoBoss : MonoBehaviour
{
    //variaveis declaradas
    private float velocidade = 1, tempTiro = 1, velocidadeTiro = 4, vidaMaxIni = 5;
    private int chanceTiro = 50, rand;
    private bool olhandoEsquerdainimigo;

    public GameObject tiroPrefab;
    public Transform dardoPosi;

    private Player scriptPlayer;
    private InimigoDormindo scriptInimigoDormindo;

    private float tempTimeTiro;

    //variaveis de Vida
    private float vidaIni;
    public Transform barraVidaIni;
    private float percentVidaIni;

    private GameObject inimigoDormindo, inimigo;

    // Start is called before the first frame update
    void Start()
    {
        setandoValorVida();
        scriptPlayer = FindObjectOfType(typeof(Player)) as Player;
        scriptInimigoDormindo = FindObjectOfType(typeof(InimigoDormindo)) as InimigoDormindo;

        // The sleeping object is placed on the boss here and again on every physics step, so it
        // appears where the boss stood when it is swapped in.
        scriptInimigoDormindo.transform.position = transform.position;

        inimigoDormindo = GameObject.Find("InimigoDormindoBoss");
        // The reference must be taken before hiding, because GameObject.Find only returns active
        // objects.
        inimigoDormindo.SetActive(false);

        // This is a name lookup, so it returns whichever active object is called "Inimigo", which
        // need not be this boss.
        inimigo = GameObject.Find("Inimigo");
    }

    // Update is called once per frame
    void Update()
    {
        tempTimeTiro += Time.deltaTime;
        if (tempTimeTiro >= tempTiro) {
            tempTimeTiro = 0;
            rand = Random.Range(0, 100);
            // rand runs 0 to 99 and 51 values pass, so a shot comes out about half the time, once
            // per second.
            if (rand <= chanceTiro) {
                atirar();
            }
        }


        verificaLadoinimigo();
        Seguir();
        // Example: after two hits, 3 / 5 = 0.6 becomes the bar's x scale.
        percentVidaIni = vidaIni / vidaMaxIni;
        atualizaBarraVida();
    }

    private void FixedUpdate()
    {
        scriptInimigoDormindo.transform.position = transform.position;
    }

    private void Seguir() {
        //->caso a vida seja maior que 0, o inimigo percebe a posicao do personagem e persegue o mesmo
        if(vidaIni >= 1) {
            transform.position = Vector3.MoveTowards(transform.position, scriptPlayer.transform.position, velocidade * Time.deltaTime);
        }
    }
    void flip() {
        olhandoEsquerdainimigo = !olhandoEsquerdainimigo;
        Vector3 escala = transform.localScale;
        escala.x *= -1;
        velocidadeTiro *= -1;
        transform.localScale = escala;
    }

    private void verificaLadoinimigo() {
        //-->verifica a posicao do inimigo e vira para os lados
        if (transform.position.x > scriptPlayer.transform.position.x && !olhandoEsquerdainimigo) {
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
        if (vidaIni <= 0) {
            // The sleeping object was hidden in Start and tracked every physics step, so it
            // becomes visible at the boss's last position.
            inimigoDormindo.SetActive(true);
            inimigo.SetActive(false);
        }
    }
}
