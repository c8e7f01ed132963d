/*
 * A final-stage player with the same run, jump, shoot and facing logic as the main player, but
 * with no trigger, health or interaction handling. Start finds the ColL and ColR scene objects,
 * and every Update clamps the player's x between them after reading input.
 */
using UnityEngine;

public class PlayerFinalFase : MonoBehaviour {


	//Variaveis para personagem (fisica)
	private	Rigidbody2D playerRigidbody;
	private	float horizontal;
	
	//variaveis que definem movimento + velocidade + pulo
	private float velocidade = 2f;
	private float velocidadeBase = 2f;
	private float velocidadeAdicional = 1f;
	private float forcaPulo = 500;
	
	/// <summary>
	/// Dart speed is 4 here; Flip negates it so that its sign follows facing.
	/// </summary>
	private float velocidadeDardo = 4f;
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
	
	
	private Animator playerAnimator;

	public GameObject dardoPrefab;
	
	private Transform left;
	private Transform right;
	// Use this for initialization
	void Start () {

		// Both objects must exist in the scene at start, or the .transform access throws.
		left = GameObject.Find("ColL").transform;
		right = GameObject.Find("ColR").transform;
		playerRigidbody = GetComponent<Rigidbody2D>();
		playerAnimator = GetComponent<Animator>();

		playerRigidbody.position = poKenny.position;
		velocidade = velocidadeBase;
	}
	
	// Update is called once per frame
	void Update () {

		// Grounded when the circle of radius 0.02 at groundCheck overlaps a whatIsGround layer;
		// jumps require it.
		grounded = Physics2D.OverlapCircle(groundCheck.position, 0.02F, whatIsGround);


		comandosTeclado();
		verificaLado();
		atualizaAnimator();
	}
	
	void FixedUpdate()
	{

		// Keeps vertical velocity so gravity and jumps still apply.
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
			// While Correr is held, speed is 2 + 1 = 3 units per second.
			velocidade = velocidadeBase + velocidadeAdicional;
		}
		if(Input.GetButtonUp("Correr"))
		{
			velocidade = velocidadeBase;
		}		
		if(Input.GetButtonDown("Jump") && grounded)
		{
		  	playerRigidbody.AddForce(new Vector2(0,forcaPulo));
		}
		if(Input.GetButtonDown("Atirar"))
		{
			tiroPerso();
		}
		// Writes transform.position directly, so a player past ColL or ColR is snapped back, e.g.
		// from x = -5.2 to -5 when ColL sits at -5.
		if(transform.position.x < left.position.x){
			transform.position = new Vector3(left.position.x,transform.position.y,transform.position.z);
		}
		else if(transform.position.x > right.position.x){
			transform.position = new Vector3(right.position.x,transform.position.y,transform.position.z);
		}
	}
		
	private void tiroPerso()
	{
		GameObject tiro = Instantiate(dardoPrefab, mao.position, transform.rotation);

		if(olhandoEsquerda)
		{
			tiro.GetComponent<SpriteRenderer>().flipX = true;
		}

		// The velocity sign comes from velocidadeDardo, so a left-facing shot travels at -4.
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
		// Keeps dart direction matched to the mirrored scale.
		velocidadeDardo *= -1;
		
		transform.localScale = escala;		
	}

	void verificaLado()
	{
		if(horizontal > 0 && olhandoEsquerda)
		{
			Flip();
		}
		
		else if(horizontal < 0 && !olhandoEsquerda)
		{
			Flip();
		}
		
		
		
	}
}
