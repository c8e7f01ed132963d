/*
 * Each frame measures how far the camera moved in x since the previous frame, doubles and inverts
 * that distance, and nudges twenty background transforms toward it with Lerp. The share applied is
 * the group's speed times Time.deltaTime, so faster groups shift further per camera step. For
 * example, a camera move of 0.3 to the right at 60 frames per second gives distParallax = -0.6; a
 * first-group layer then shifts -0.6 × 8/60 = -0.08, and a ceu layer shifts only -0.01. Any part
 * of the offset not applied in a frame is not carried into the next one.
 */
using UnityEngine;

/// <summary>
/// Opening-stage parallax: each layer is pushed against the camera's x movement, with nearer
/// layers catching up faster.
/// </summary>
public class MovimentacaoParallaxInicio: MonoBehaviour {

	//variaveis para Transform dos objeots
	public Transform predioAC1;
	public Transform predioAC2;
	public Transform predioAC3;
	public Transform predioAC4;
	
	/// <summary>
	/// Second group, moved with velocidadePredioAM.
	/// </summary>
	public Transform predioAM1;
	public Transform predioAM2;
	public Transform predioAM3;
	public Transform predioAM4;
	
	/// <summary>
	/// Third group, moved with velocidadePredioAE.
	/// </summary>
	public Transform predioAE1;
	public Transform predioAE2;
	public Transform predioAE3;
	public Transform predioAE4;
	
	/// <summary>
	/// Fourth group, moved with velocidadePredioP.
	/// </summary>
	public Transform predioP1;
	public Transform predioP2;
	public Transform predioP3;
	public Transform predioP4;
	
	/// <summary>
	/// Sky group, moved with the smallest factor, so it shifts least.
	/// </summary>
	public Transform ceu1;
	public Transform ceu2;
	public Transform ceu3;
	public Transform ceu4;

	/// <summary>
	/// Every Transform field, including this one, is read each frame without a null check, so all
	/// of them must be assigned.
	/// </summary>
	public Transform cam;
	
	//variaveis para destino dos objetos
	private Vector3 destinoPredioAC;
	/// <summary>
	/// These destination fields are scratch values, rewritten for each layer just before its Lerp,
	/// so they carry no state between frames.
	/// </summary>
	private Vector3 destinoPredioAM;
	private Vector3 destinoPredioAE;
	private Vector3 destinoPredioP;
	private Vector3 destinoCeu;
	
	
	//variavel para previsao de posicao da camera
	private Vector3 previewCamPosition;
	
	//variavel para fator de distancia entre os cenarios
	private float parallaxScale = 2;
	
	//variaveis de velocidade
	private float velocidadePredioAC =8;
	/// <summary>
	/// These are Lerp factors per second. Once a factor times Time.deltaTime reaches 1, Lerp clamps
	/// and the layer takes the whole offset; for 8 that happens on frames of 0.125 s or longer.
	/// </summary>
	private float velocidadePredioAM =6;
	private float velocidadePredioAE =5;
	private float velocidadePredioP =3;
	private float velocidadeCeu =1;
	
	
	// Use this for initialization
	void Start () {
		
		// Seeding with the current camera position makes the first frame's difference zero, so no
		// layer jumps at start.
		previewCamPosition = cam.position;
	}
	
	// Update is called once per frame
	void Update () {
		
	//variavel com fator de parallax sendo aplicado a posicao da camera
	float distParallax = (previewCamPosition.x - cam.position.x)*parallaxScale;
	
	// The target offsets only x and keeps y and z, so layers never move vertically.
	destinoPredioAC = new Vector3(predioAC1.position.x + distParallax, predioAC1.position.y,predioAC1.position.z);
	predioAC1.position = Vector3.Lerp(predioAC1.position,destinoPredioAC, velocidadePredioAC*Time.deltaTime);
	
	destinoPredioAC = new Vector3(predioAC2.position.x + distParallax, predioAC2.position.y,predioAC2.position.z);
	predioAC2.position = Vector3.Lerp(predioAC2.position,destinoPredioAC, velocidadePredioAC*Time.deltaTime);
	
	destinoPredioAC = new Vector3(predioAC3.position.x + distParallax, predioAC3.position.y,predioAC3.position.z);
	predioAC3.position = Vector3.Lerp(predioAC3.position,destinoPredioAC, velocidadePredioAC*Time.deltaTime);
	
	destinoPredioAC = new Vector3(predioAC4.position.x + distParallax, predioAC4.position.y,predioAC4.position.z);
	predioAC4.position = Vector3.Lerp(predioAC4.position,destinoPredioAC, velocidadePredioAC*Time.deltaTime);
	
	destinoPredioAM = new Vector3(predioAM1.position.x + distParallax, predioAM1.position.y,predioAM1.position.z);
	predioAM1.position = Vector3.Lerp(predioAM1.position,destinoPredioAM, velocidadePredioAM*Time.deltaTime);
	
	destinoPredioAM = new Vector3(predioAM2.position.x + distParallax, predioAM2.position.y,predioAM2.position.z);
	predioAM2.position = Vector3.Lerp(predioAM2.position,destinoPredioAM, velocidadePredioAM*Time.deltaTime);
	
	destinoPredioAM = new Vector3(predioAM3.position.x + distParallax, predioAM3.position.y,predioAM3.position.z);
	predioAM3.position = Vector3.Lerp(predioAM3.position,destinoPredioAM, velocidadePredioAM*Time.deltaTime);
	
	destinoPredioAM = new Vector3(predioAM4.position.x + distParallax, predioAM4.position.y,predioAM4.position.z);
	predioAM4.position = Vector3.Lerp(predioAM4.position,destinoPredioAM, velocidadePredioAM*Time.deltaTime);
	
	destinoPredioAE = new Vector3(predioAE1.position.x + distParallax, predioAE1.position.y,predioAE1.position.z);
	predioAE1.position = Vector3.Lerp(predioAE1.position,destinoPredioAE, velocidadePredioAE*Time.deltaTime);
	
	destinoPredioAE = new Vector3(predioAE2.position.x + distParallax, predioAE2.position.y,predioAE2.position.z);
	predioAE2.position = Vector3.Lerp(predioAE2.position,destinoPredioAE, velocidadePredioAE*Time.deltaTime);
	
	destinoPredioAE = new Vector3(predioAE3.position.x + distParallax, predioAE3.position.y,predioAE3.position.z);
	predioAE3.position = Vector3.Lerp(predioAE3.position,destinoPredioAE, velocidadePredioAE*Time.deltaTime);
	
	destinoPredioAE = new Vector3(predioAE4.position.x + distParallax, predioAE4.position.y,predioAE4.position.z);
	predioAE4.position = Vector3.Lerp(predioAE4.position,destinoPredioAE, velocidadePredioAE*Time.deltaTime);
	
	destinoPredioP = new Vector3(predioP1.position.x + distParallax, predioP1.position.y,predioP1.position.z);
	predioP1.position = Vector3.Lerp(predioP1.position,destinoPredioP, velocidadePredioP*Time.deltaTime);
	
	destinoPredioP = new Vector3(predioP2.position.x + distParallax, predioP2.position.y,predioP2.position.z);
	predioP2.position = Vector3.Lerp(predioP2.position,destinoPredioP, velocidadePredioP*Time.deltaTime);
	
	destinoPredioP = new Vector3(predioP3.position.x + distParallax, predioP3.position.y,predioP3.position.z);
	predioP3.position = Vector3.Lerp(predioP3.position,destinoPredioP, velocidadePredioP*Time.deltaTime);
	
	destinoPredioP = new Vector3(predioP4.position.x + distParallax, predioP4.position.y,predioP4.position.z);
	predioP4.position = Vector3.Lerp(predioP4.position,destinoPredioP, velocidadePredioP*Time.deltaTime);
	
	destinoCeu = new Vector3(ceu1.position.x + distParallax, ceu1.position.y,ceu1.position.z);
	ceu1.position = Vector3.Lerp(ceu1.position,destinoCeu, velocidadeCeu*Time.deltaTime);
	
	destinoCeu = new Vector3(ceu2.position.x + distParallax, ceu2.position.y,ceu2.position.z);
	ceu2.position = Vector3.Lerp(ceu2.position,destinoCeu, velocidadeCeu*Time.deltaTime);
	
	destinoCeu = new Vector3(ceu3.position.x + distParallax, ceu3.position.y,ceu3.position.z);
	ceu3.position = Vector3.Lerp(ceu3.position,destinoCeu, velocidadeCeu*Time.deltaTime);
	
	destinoCeu = new Vector3(ceu4.position.x + distParallax, ceu4.position.y,ceu4.position.z);
	ceu4.position = Vector3.Lerp(ceu4.position,destinoCeu, velocidadeCeu*Time.deltaTime);

		// Stored after every layer has moved, so the next frame measures only camera motion made
		// since this one.
		previewCamPosition = cam.position;

	}
}
