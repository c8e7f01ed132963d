/*
 * Drives the main stage's player. Update reads ground contact and input, then sets facing and
 * animator flags; FixedUpdate applies the chosen horizontal speed to the Rigidbody2D. Trigger
 * callbacks show or hide tree sign texts, record an object to interact with, and switch the enemy
 * spawner and the boss on or off. They also deal damage, which shrinks a health bar and loads the
 * "Game Over" scene at zero. Start must find several scene objects by name and type before hiding
 * them, and the other methods rely on those references.
 */
using UnityEngine;
using System.Collections;

public class Player : MonoBehaviour {


	//Variaveis para personagem (fisica)
	private	Rigidbody2D playerRigidbody;
	/// <summary>
	/// Raw horizontal axis, written in Update and consumed in FixedUpdate.
	/// </summary>
	private	float horizontal;
	
	//variaveis que definem movimento + velocidade + pulo
	private float velocidade = 2f;
	private float velocidadeBase = 2f;
	private float velocidadeAdicional = 1f;
	private float forcaPulo = 500;
	
	/// <summary>
	/// Dart speed whose sign Flip keeps in step with facing: positive when facing right, negative
	/// when facing left.
	/// </summary>
	private float velocidadeDardo = 6f;
	//Variaveis criadas para posicionar raios de colisao (GroundCheck e Raio do Dardo)
	public	Transform groundCheck;
	public	Transform mao;
	public	Transform poKenny;
	
	
	
	private	bool grounded;
	private	bool walk;
	private	bool pulo;
	private	bool olhandoEsquerda;
	
	
	// Variaveis de Mascara criadas para definir as mascara de quais layers o personagem pode colidir 
	public LayerMask whatIsGround;		
	
	
	private  Animator playerAnimator;

	public GameObject dardoPrefab;
	
	/// <summary>
	/// When set, the fire button sends "interacao" to this object instead of shooting; triggers
	/// tagged interacao set and clear it.
	/// </summary>
	public GameObject objInteracao;

	//variaveis para placas das arvores
	private GameObject qua;
	private GameObject jequi;
	private GameObject guapu;
	private GameObject ala;
	
	// variaveis para borda da camera
	private Transform left;
	private Transform right;

	//variaves para colocar textos
	private Transform quaresmeira;
	private TextoArvores scriptTextosArvores;
	
	//variaveis para prossegui no jogo		
	private GameObject inimigoObj;

	//variaves barra de vida
	private float vidaPerso;
	/// <summary>
	/// Each hit removes 1, so seven hits take full health to zero.
	/// </summary>
	private float vidaMax = 7;
	public Transform barraVida;
	private float percentVida;


	//Variavel reiniciar inimigo
	private GameObject pararInimigo;
	private GameObject iniciarInimigo;

	//textoOnca
	private TextoOnca scriptTextoOnca;
	private float velocidadeTextoOnca = 6;
	private Vector3 destinoTextoOnca;

	//botaoProsseguir

	private botaoProsseguir scriptBotaoProsseguir;
	private float velocidadeBotaoProsseguir = 4;
	private Vector3 destinoBotaoProsseguir;

	private GameObject jau;
	// Use this for initialization
	void Start () {

		setandoValorVida();
		scriptTextosArvores = FindObjectOfType(typeof(TextoArvores)) as TextoArvores;
		scriptTextoOnca = FindObjectOfType(typeof(TextoOnca)) as TextoOnca;
		scriptBotaoProsseguir = FindObjectOfType(typeof(botaoProsseguir)) as botaoProsseguir;
		playerRigidbody = GetComponent<Rigidbody2D>();
		playerAnimator = GetComponent<Animator>();
		// GameObject.Find only returns active objects, so these are looked up here before being
		// deactivated; both fields refer to the same spawner.
		pararInimigo = GameObject.Find("SpawInimigo");
		iniciarInimigo = GameObject.Find("SpawInimigo");
		inimigoObj = GameObject.Find("InimigoBoss");
		inimigoObj.SetActive(false);
		pararInimigo.SetActive(false);
		jau = GameObject.Find("JaulaAberta");


		textoArvores();
		playerRigidbody.position = poKenny.position;
		scriptTextoOnca.texto.position = scriptTextoOnca.A.position;
		destinoTextoOnca = scriptTextoOnca.B.position;
		scriptBotaoProsseguir.botao.position = scriptBotaoProsseguir.A.position;
		destinoBotaoProsseguir = scriptBotaoProsseguir.B.position;
		
		velocidade = velocidadeBase;
	}
	
	// Update is called once per frame
	void Update () {

		// Grounded when any collider on the whatIsGround layers overlaps a circle of radius 0.02
		// at groundCheck; jumping depends on this.
		grounded = Physics2D.OverlapCircle(groundCheck.position, 0.02F, whatIsGround);


		comandosTeclado();
		verificaLado();
		atualizaAnimator();
	}
	
	void FixedUpdate()
	{

		// Vertical velocity is kept so that gravity and the jump force still act.
		playerRigidbody.velocity = new Vector2(horizontal * velocidade, playerRigidbody.velocity.y);
		
	}
	
	//entrada de comandos do teclado
	void comandosTeclado()
	{
		//pegando o valor do movimento horizontal
		horizontal = Input.GetAxisRaw("Horizontal");
		
		if(horizontal != 0)
		{
			walk = true;
		}
		else
			walk = false;
		

		//pulo
		if(Input.GetButtonDown("Correr"))
		{
			// Holding Correr raises speed from 2 to 3; releasing it restores 2.
			velocidade = velocidadeBase + velocidadeAdicional;
		}
		if(Input.GetButtonUp("Correr"))
		{
			velocidade = velocidadeBase;
		}		
		if(Input.GetButtonDown("Jump") && grounded)
		{
		  		// A force of 500 is added once on the press frame; requiring grounded blocks jumps
		  		// in mid-air.
		  		playerRigidbody.AddForce(new Vector2(0,forcaPulo));
		}
		
		
		if(Input.GetButtonDown("Atirar"))
		{
			if(objInteracao == null)	
			{
				tiroPerso();
			}
			else 
				objInteracao.SendMessage("interacao", SendMessageOptions.DontRequireReceiver);
		}
		
	}
	
		
	
	private void tiroPerso()
	{
		GameObject tiro = Instantiate(dardoPrefab, mao.position, transform.rotation);

		if(olhandoEsquerda)
		{
			// flipX only mirrors the sprite; the direction of travel comes from the sign of
			// velocidadeDardo.
			tiro.GetComponent<SpriteRenderer>().flipX = true;
		}

		tiro.GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadeDardo,0);
	}
	void atualizaAnimator()
	{
		playerAnimator.SetBool("walkAnimator",walk);
		playerAnimator.SetFloat("velocidadeY", playerRigidbody.velocity.y);
		playerAnimator.SetBool("grounded",grounded);
	}
	
	
	
	void Flip()
	{
		olhandoEsquerda = !olhandoEsquerda;
		
		Vector3 escala = transform.localScale;
		
		escala.x *= -1;
		// Negating dart speed together with the scale keeps shots heading the way the player
		// faces, e.g. 6 becomes -6 on turning left.
		velocidadeDardo *= -1;
		
		transform.localScale = escala;		
	}
	
	void verificaLado()
	{
		// Zero input leaves facing unchanged.
		if(horizontal > 0 && olhandoEsquerda)
		{
			Flip();
		}
		
		else if(horizontal < 0 && !olhandoEsquerda)
		{
			Flip();
		}
		
		
		
	}
	
	void textoArvores()
	{
		scriptTextosArvores.textoQua.position = scriptTextosArvores.aQua.position;
		scriptTextosArvores.textoJequi.position = scriptTextosArvores.bJequi.position;
		scriptTextosArvores.textoGuapu.position = scriptTextosArvores.cGuapu.position;
		scriptTextosArvores.textoAla.position = scriptTextosArvores.dAla.position;

		qua = GameObject.Find("TQuaresmeira");
		qua.SetActive(false);

		jequi = GameObject.Find("TJequitiba");
		jequi.SetActive(false);

		guapu = GameObject.Find("TGuapuruvu");
		guapu.SetActive(false);

		ala = GameObject.Find("TAlamanda");
		ala.SetActive(false);
	}
	void inimigoDesativado()
	{
		
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		 switch(col.gameObject.tag)
		 {
		 	case "plaquinhaQua":
				qua.SetActive(true);
				
				break;
			case "plaquinhaJequi":
				jequi.SetActive(true);
				break;
			case "plaquinhaGuapu":
				guapu.SetActive(true);
				break;
			case "plaquinhaAla":
				ala.SetActive(true);
				break;
			
			case "jaulaAber":
				// OnTriggerStay2D repeats while the player is inside, so new coroutines keep
				// starting. Each one waits a second and then moves its object a single MoveTowards
				// step toward its B marker, so the text and button advance while the player stays.
				StartCoroutine("corrotinaTextoOnca");	
				StartCoroutine("corrotinaBotaoProsseguir");
			
			break;
		 }
	}
	void OnTriggerExit2D(Collider2D col)
	{
		 switch(col.gameObject.tag)
		 {
		 	case "plaquinhaQua":
				qua.SetActive(false);
				break;
			case "plaquinhaJequi":
				jequi.SetActive(false);
				break;
			case "plaquinhaGuapu":
				guapu.SetActive(false);
				break;
			case "plaquinhaAla":
				ala.SetActive(false);
				break;
			case "interacao":
				objInteracao = null;
			break;
			
			
			
		 }
	}
	
	
	void OnTriggerEnter2D(Collider2D col)
	{
		 switch(col.gameObject.tag)
		 {
		 	case "colInimigoAtivo":
				// pararInimigo and iniciarInimigo are the same spawner object, so these tags
				// switch it off and back on.
				pararInimigo.SetActive(false);
				break;
			case "colInimigoAtivo1":
				inimigoObj.SetActive(true);
				break;
			case "colInimigoAtivo2":
				iniciarInimigo.SetActive(true);
				break;
				
			case "tiroInimigo":
				tomarDano(1);
				
				// With vidaMax 7 and 1 damage per hit, the seventh hit loads Game Over.
				if(vidaPerso <= 0)
				{
					Application.LoadLevel("Game Over");
				}
				break;
			
			case "Inimigo":
				tomarDano(1);
				if(vidaPerso <= 0)
				{
					Application.LoadLevel("Game Over");
				}
				break;
			
			case "agua":
				
				// Water ends the run whatever health remains.
				Application.LoadLevel("Game Over");
				break;
		 	case "interacao":
				objInteracao = col.gameObject;
			break;
			
		 }
	}
	
	IEnumerator corrotinaTextoOnca()
	{
		yield return new WaitForSeconds(1f);
		scriptTextoOnca.texto.position = Vector3.MoveTowards(scriptTextoOnca.texto.position,destinoTextoOnca, velocidadeTextoOnca*Time.deltaTime);
			
	}
	IEnumerator corrotinaBotaoProsseguir()
	{
		yield return new WaitForSeconds(1f);
		scriptBotaoProsseguir.botao.position = Vector3.MoveTowards(scriptBotaoProsseguir.botao.position,destinoBotaoProsseguir, velocidadeBotaoProsseguir*Time.deltaTime);
			
	}
	
	void OnCollisionEnter2D(Collision2D col)
	{
		 switch(col.gameObject.tag)
		 {
		 	case "plataformaMovel":
				// Parenting to the platform carries the player with it; OnCollisionExit2D detaches
				// it.
				transform.SetParent(col.transform);	
			 break;
		 }
	}
	void OnCollisionExit2D(Collision2D col)
	{
		 switch(col.gameObject.tag)
		 {
		 	case "plataformaMovel":
				transform.SetParent(null);
			 break;
		 }
	}
	
	
	void setandoValorVida()
	{
		vidaPerso = vidaMax;
		// Starts at 7/7 = 1; the bar's scale is not touched here.
		percentVida = vidaPerso/vidaMax;

	}
	void atualizaBarraVida()
	{
		Vector3 escala = barraVida.localScale;
		// Scale x is overwritten with the fraction, e.g. 5/7 ≈ 0.714 after two hits, so a scale of
		// 1 is a full bar.
		escala.x = percentVida;

		barraVida.localScale = escala;

	}
	void tomarDano(int danoTomado)
	{
		vidaPerso -= danoTomado;
		percentVida = vidaPerso/vidaMax;
		atualizaBarraVida();

	}
}
