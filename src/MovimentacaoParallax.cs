/*
 * Scrolls three groups of nine background transforms sideways, opposite to the camera's movement.
 * Each frame it measures how far the camera moved since the last frame and doubles that distance.
 * It then sets every layer's target that far from the layer's current x in the opposite direction,
 * and lets the layer ease toward it with its group's Lerp factor. Trees use 7, mountains 4 and sky
 * 2, so the tree layers cover the largest share of the offset each frame and the sky the smallest.
 * The camera position is stored at the end of Update so the next frame measures only new movement.
 */
using UnityEngine;

public class MovimentacaoParallax : MonoBehaviour
{
    /// <summary>
    /// Update reads every one of these transforms and cam each frame, so all of them must be
    /// assigned in the inspector.
    /// </summary>
    public Transform backGround1;
    public Transform backGround2, backGround3, backGround4, backGround5, backGround6, backGround7, backGround8, backGround9, cam;
    /// <summary>
    /// Mountain layers, eased with the middle factor.
    /// </summary>
    public Transform backGroundM1; //MONTANHA
    public Transform backGroundM2, backGroundM3, backGroundM4, backGroundM5, backGroundM6, backGroundM7, backGroundM8, backGroundM9;

    /// <summary>
    /// Sky layers, eased with the smallest factor.
    /// </summary>
    public Transform backGroundC1; //CEU
    public Transform backGroundC2, backGroundC3, backGroundC4, backGroundC5, backGroundC6, backGroundC7, backGroundC8, backGroundC9;
    /// <summary>
    /// The targets are rebuilt from the layers' current positions before each use, so no movement
    /// is carried over between frames.
    /// </summary>
    private Vector3 destino1, destino2, destino3, destino4, destino5, destino6, destino7, destino8, destino9;
    private Vector3 destinoM1, destinoM2, destinoM3, destinoM4, destinoM5, destinoM6, destinoM7, destinoM8, destinoM9;
    private Vector3 destinoC1, destinoC2, destinoC3, destinoC4, destinoC5, destinoC6, destinoC7, destinoC8, destinoC9;
    /// <summary>
    /// Seeded in Start, so the first frame's movement is measured from the camera's starting
    /// position.
    /// </summary>
    private Vector3 previewCamPosition;
    /// <summary>
    /// parallaxScale multiplies the camera's movement; the three speeds are multiplied by deltaTime
    /// to form the Lerp factors.
    /// </summary>
    private float parallaxScale = 2f, velocidadeArvores = 7f, velocidadeMontanha = 4f, velocidadeCeu = 2f;
    // Start is called before the first frame update
    void Start()
    {
        previewCamPosition = cam.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Example: if the camera moves right by 0.1, (previous - current) is -0.1, and times 2
        // gives -0.2, so every target lies 0.2 to the left.
        float posicaoX1 = (previewCamPosition.x - cam.position.x) * parallaxScale;
        destino1 = new Vector3(backGround1.position.x + posicaoX1, backGround1.position.y, backGround1.position.z);
        // Lerp covers only a fraction of the offset. At 60 fps the factor is 7 × 0.0167 ≈ 0.117,
        // so the trees move about 0.023 of the 0.2 this frame. Vector3.Lerp clamps its factor to
        // 1, so below about 7 fps the full offset is applied.
        backGround1.position = Vector3.Lerp(backGround1.position, destino1, velocidadeArvores * Time.deltaTime);

        destino2 = new Vector3(backGround2.position.x + posicaoX1, backGround2.position.y, backGround2.position.z);
        backGround2.position = Vector3.Lerp(backGround2.position, destino2, velocidadeArvores * Time.deltaTime);

        destino3 = new Vector3(backGround3.position.x + posicaoX1, backGround3.position.y, backGround3.position.z);
        backGround3.position = Vector3.Lerp(backGround3.position, destino3, velocidadeArvores * Time.deltaTime);

        destino4 = new Vector3(backGround4.position.x + posicaoX1, backGround4.position.y, backGround4.position.z);
        backGround4.position = Vector3.Lerp(backGround4.position, destino4, velocidadeArvores * Time.deltaTime);

        destino5 = new Vector3(backGround5.position.x + posicaoX1, backGround5.position.y, backGround5.position.z);
        backGround5.position = Vector3.Lerp(backGround5.position, destino5, velocidadeArvores * Time.deltaTime);

        destino6 = new Vector3(backGround6.position.x + posicaoX1, backGround6.position.y, backGround6.position.z);
        backGround6.position = Vector3.Lerp(backGround6.position, destino6, velocidadeArvores * Time.deltaTime);

        destino7 = new Vector3(backGround7.position.x + posicaoX1, backGround7.position.y, backGround7.position.z);
        backGround7.position = Vector3.Lerp(backGround7.position, destino7, velocidadeArvores * Time.deltaTime);

        destino8 = new Vector3(backGround8.position.x + posicaoX1, backGround8.position.y, backGround8.position.z);
        backGround8.position = Vector3.Lerp(backGround8.position, destino8, velocidadeArvores * Time.deltaTime);

        destino9 = new Vector3(backGround9.position.x + posicaoX1, backGround9.position.y, backGround9.position.z);
        backGround9.position = Vector3.Lerp(backGround9.position, destino9, velocidadeArvores * Time.deltaTime);

        // The same offset is used here, but with factor 4: 4 × 0.0167 ≈ 0.067 at 60 fps, so the
        // mountains drift about 0.013 for that 0.2 camera offset.
        destinoM1 = new Vector3(backGroundM1.position.x + posicaoX1, backGroundM1.position.y, backGroundM1.position.z);
        backGroundM1.position = Vector3.Lerp(backGroundM1.position, destinoM1, velocidadeMontanha * Time.deltaTime);

        destinoM2 = new Vector3(backGroundM2.position.x + posicaoX1, backGroundM2.position.y, backGroundM2.position.z);
        backGroundM2.position = Vector3.Lerp(backGroundM2.position, destinoM2, velocidadeMontanha * Time.deltaTime);

        destinoM3 = new Vector3(backGroundM3.position.x + posicaoX1, backGroundM3.position.y, backGroundM3.position.z);
        backGroundM3.position = Vector3.Lerp(backGroundM3.position, destinoM3, velocidadeMontanha * Time.deltaTime);

        destinoM4 = new Vector3(backGroundM4.position.x + posicaoX1, backGroundM4.position.y, backGroundM4.position.z);
        backGroundM4.position = Vector3.Lerp(backGroundM4.position, destinoM4, velocidadeMontanha * Time.deltaTime);

        destinoM5 = new Vector3(backGroundM5.position.x + posicaoX1, backGroundM5.position.y, backGroundM5.position.z);
        backGroundM5.position = Vector3.Lerp(backGroundM5.position, destinoM5, velocidadeMontanha * Time.deltaTime);

        destinoM6 = new Vector3(backGroundM6.position.x + posicaoX1, backGroundM6.position.y, backGroundM6.position.z);
        backGroundM6.position = Vector3.Lerp(backGroundM6.position, destinoM6, velocidadeMontanha * Time.deltaTime);

        destinoM7 = new Vector3(backGroundM7.position.x + posicaoX1, backGroundM7.position.y, backGroundM7.position.z);
        backGroundM7.position = Vector3.Lerp(backGroundM7.position, destinoM7, velocidadeMontanha * Time.deltaTime);

        destinoM8 = new Vector3(backGroundM8.position.x + posicaoX1, backGroundM8.position.y, backGroundM8.position.z);
        backGroundM8.position = Vector3.Lerp(backGroundM8.position, destinoM8, velocidadeMontanha * Time.deltaTime);

        destinoM9 = new Vector3(backGroundM9.position.x + posicaoX1, backGroundM9.position.y, backGroundM9.position.z);
        backGroundM9.position = Vector3.Lerp(backGroundM9.position, destinoM9, velocidadeMontanha * Time.deltaTime);

        // With factor 2, about 0.033 at 60 fps, the sky moves least: roughly 0.007 for the same
        // offset.
        destinoC1 = new Vector3(backGroundC1.position.x + posicaoX1, backGroundC1.position.y, backGroundC1.position.z);
        backGroundC1.position = Vector3.Lerp(backGroundC1.position, destinoC1, velocidadeCeu * Time.deltaTime);

        destinoC2 = new Vector3(backGroundC2.position.x + posicaoX1, backGroundC2.position.y, backGroundC2.position.z);
        backGroundC2.position = Vector3.Lerp(backGroundC2.position, destinoC2, velocidadeCeu * Time.deltaTime);

        destinoC3 = new Vector3(backGroundC3.position.x + posicaoX1, backGroundC3.position.y, backGroundC3.position.z);
        backGroundC3.position = Vector3.Lerp(backGroundC3.position, destinoC3, velocidadeCeu * Time.deltaTime);

        destinoC4 = new Vector3(backGroundC4.position.x + posicaoX1, backGroundC4.position.y, backGroundC4.position.z);
        backGroundC4.position = Vector3.Lerp(backGroundC4.position, destinoC4, velocidadeCeu * Time.deltaTime);

        destinoC5 = new Vector3(backGroundC5.position.x + posicaoX1, backGroundC5.position.y, backGroundC5.position.z);
        backGroundC5.position = Vector3.Lerp(backGroundC5.position, destinoC5, velocidadeCeu * Time.deltaTime);

        destinoC6 = new Vector3(backGroundC6.position.x + posicaoX1, backGroundC6.position.y, backGroundC6.position.z);
        backGroundC6.position = Vector3.Lerp(backGroundC6.position, destinoC6, velocidadeCeu * Time.deltaTime);

        destinoC7 = new Vector3(backGroundC7.position.x + posicaoX1, backGroundC7.position.y, backGroundC7.position.z);
        backGroundC7.position = Vector3.Lerp(backGroundC7.position, destinoC7, velocidadeCeu * Time.deltaTime);

        destinoC8 = new Vector3(backGroundC8.position.x + posicaoX1, backGroundC8.position.y, backGroundC8.position.z);
        backGroundC8.position = Vector3.Lerp(backGroundC8.position, destinoC8, velocidadeCeu * Time.deltaTime);

        destinoC9 = new Vector3(backGroundC9.position.x + posicaoX1, backGroundC9.position.y, backGroundC9.position.z);
        backGroundC9.position = Vector3.Lerp(backGroundC9.position, destinoC9, velocidadeCeu * Time.deltaTime);


        // This must stay after every layer update; storing it earlier would make the next frame's
        // movement come out as zero.
        previewCamPosition = cam.position;        
    }
}
