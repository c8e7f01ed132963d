/*
 * Controls a character in an intro scene. Update reads horizontal input and the run and jump
 * buttons, keeps the character between two marker objects and feeds the Animator. FixedUpdate
 * turns the stored input and speed into the Rigidbody's velocity. Start finds the Fantasminha and
 * TextoFantasminha components and places their transforms at starting markers. Standing in a
 * "botaoInvisivel" trigger slides the ghost toward its target and, after a delay, the text toward
 * its own. Touching a "carrinho" trigger deactivates the object named "CoisasCarrinho".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerInicio : MonoBehaviour
{
    //variaveis declaradas
    private float horizontal, forcaPulo = 350f, velocidadeDardo = 6f, velocidadeFantasminha = 5f, velocidadeTextoFantasminha = 5f;
    private bool grounded, walk, pulo, olhandoEsquerda;
    public Transform groundCheck;
    public Transform mao;
    public Transform poKenny;
    public LayerMask whatIsGround;
    public GameObject dardoPrefab;
    private Rigidbody2D playerRigidbody;
    private Animator playerAnimator;

    private Vector3 destinoFantasminha;
    private Vector3 destinoTextoFantasminha, destinoDeNovo;

    private Fantasminha scriptFantasminha;
    private TextoFantasminha scriptTextoFantasminha;
    private float velocidade = 2f, velocidadeBase = 2f, velocidadeAdicional = 1f;

    private Transform left, right;
    private GameObject desativaCar;

    // Start is called before the first frame update
    void Start()
    {
        // Objects named "Esq" and "Dir" must exist and be active at start; their x positions are
        // the walking limits kept in comandosTeclado.
        left = GameObject.Find("Esq").transform;
        right = GameObject.Find("Dir").transform;


        scriptFantasminha = FindObjectOfType(typeof(Fantasminha)) as Fantasminha;
        scriptTextoFantasminha = FindObjectOfType(typeof(TextoFantasminha)) as TextoFantasminha;
        playerRigidbody = GetComponent<Rigidbody2D>();
        playerAnimator = GetComponent<Animator>();

        playerRigidbody.position = poKenny.position;
        velocidade = velocidadeBase;

        scriptFantasminha.fantasminha.position = scriptFantasminha.I.position;
        destinoFantasminha = scriptFantasminha.D.position;

        scriptTextoFantasminha.texto.position = scriptTextoFantasminha.A.position;
        destinoTextoFantasminha = scriptTextoFantasminha.B.position;
        destinoDeNovo = scriptTextoFantasminha.C.position;

        // Looked up once here, while the object is still active, because GameObject.Find cannot
        // find it once it has been deactivated.
        desativaCar = GameObject.Find("CoisasCarrinho");
    }

    void Update()
    {
        // Grounded means any whatIsGround collider overlaps a circle of radius 0.02 around
        // groundCheck; this decides whether a jump is allowed.
        grounded = Physics2D.OverlapCircle(groundCheck.position, 0.02f, whatIsGround);
        comandosTeclado();
        verificaLado();
        atualizaAnimator();
    }
    void FixedUpdate() {
        // Horizontal speed comes straight from input (2, or 3 while run is held). The vertical
        // speed is kept but cut by 2 percent each physics step, so -5 becomes -4.9.
        playerRigidbody.velocity = new Vector2(horizontal * velocidade, playerRigidbody.velocity.y * 0.98f);
    }
    private void comandosTeclado() {
        //->esquerda/direita
        horizontal = Input.GetAxisRaw("Horizontal");

        if(horizontal != 0) {
            walk = true;
        } else {
            walk = false;
        }

        if (Input.GetButtonDown("Correr")) {
            // Holding the run button gives 2 + 1 = 3, and releasing it restores 2.
            velocidade = velocidadeBase + velocidadeAdicional;
        }
        if (Input.GetButtonUp("Correr")) {
            velocidade = velocidadeBase;
        }

        //->pulo
        if (Input.GetButtonDown("Jump") && grounded) {
            // GetButtonDown is true only on the frame of the press, so one press adds the 350
            // force once, and only when grounded.
            playerRigidbody.AddForce(new Vector2(0, forcaPulo));
        }

        //->limites de movimentacao no cenario
        if (transform.position.x < left.position.x) {
            // The limit is applied after the input is read, and only x is changed, so the
            // character stops at the marker but keeps falling or jumping.
            transform.position = new Vector3(left.position.x, transform.position.y, transform.position.z);
        }
        else if (transform.position.x > right.position.x) {
            transform.position = new Vector3(right.position.x, transform.position.y, transform.position.z);
        }

    }

    private void atualizaAnimator() {
        //->atualiza o Animator
        playerAnimator.SetBool("walkAnimator", walk);
        playerAnimator.SetFloat("velocidadeY", playerRigidbody.velocity.y);
        playerAnimator.SetBool("grounded", grounded);
    }

    void Flip() {
        //->muda a variavel de estado para esquerda/direita, troca o estado de simetria do personagem, muda a direcao do dardo
        olhandoEsquerda = !olhandoEsquerda;
        Vector3 escala = transform.localScale;
        escala.x *= -1;
        // The dart speed changes sign with each flip, so it always points the way the sprite
        // faces.
        velocidadeDardo *= -1;
        transform.localScale = escala;
    }

    private void verificaLado() {
        //-->verifica se ta indo para a esquerda ou para a direita
        if (horizontal > 0 && olhandoEsquerda) {
            Flip();
        }
        else if (horizontal < 0 && !olhandoEsquerda) {
            Flip();
        }

    }

    //interacoes com os cenarios

    private void OnTriggerStay2D(Collider2D col) {
        switch (col.gameObject.tag) {
            case "botaoInvisivel":
                // OnTriggerStay2D runs on every physics step while the overlap lasts, so the ghost
                // advances 5 × deltaTime per call and stops at its target.
                scriptFantasminha.fantasminha.position = Vector3.MoveTowards(scriptFantasminha.fantasminha.position,
                    destinoFantasminha, velocidadeFantasminha * Time.deltaTime);
                // A new coroutine starts on every stay call. Each one waits 3 seconds and then
                // moves the text one step toward B, so the text only starts moving 3 seconds after
                // the overlap begins.
                StartCoroutine("corrotinaTextoFantasminha");
                break;                
        }
    }
    private void OnTriggerExit2D(Collider2D col) {
        // The text moves back only if it has reached B; Unity's Vector3 == allows a tiny
        // tolerance. Exit fires once per leave, so the text moves a single step toward C.
        if (scriptTextoFantasminha.texto.position == destinoTextoFantasminha) {
            switch (col.gameObject.tag) {
                case "botaoInvisivel":
                    scriptTextoFantasminha.texto.position = Vector3.MoveTowards(scriptTextoFantasminha.texto.position,
                    destinoDeNovo, velocidadeTextoFantasminha * Time.deltaTime);
                    break;
            }
        }
    }
    IEnumerator corrotinaTextoFantasminha() {
        //-->corrotina para aparecer o interfone
        yield return new WaitForSeconds(3);
        scriptTextoFantasminha.texto.position = Vector3.MoveTowards(scriptTextoFantasminha.texto.position,
        destinoTextoFantasminha, velocidadeTextoFantasminha * Time.deltaTime);
    }
    private void OnTriggerEnter2D(Collider2D col) {
        switch (col.gameObject.tag) {
            case "carrinho":
                // Uses the reference stored in Start, so the object is hidden even though Find
                // could no longer locate it.
                desativaCar.SetActive(false);
                break;
        }

    }
}
