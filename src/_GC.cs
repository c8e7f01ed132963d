/*
 * Each public method loads one scene by name, replacing the current scene, except sairJogo, which
 * quits the application. Every scene name must be listed in the build settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class _GC : MonoBehaviour {
    
    public void jogarFloresta() {
        SceneManager.LoadScene("Game");
    }
    public void jogarInicio() {
        SceneManager.LoadScene("Inicio Game");
    }
    public void informacaoOnca() {
        SceneManager.LoadScene("InformacaoOnca");
    }
    public void voltarMenu() {
        SceneManager.LoadScene("Menu Inicial");
    }

    public void sairJogo() {
        Application.Quit();
    }

    public void cenaCredito() {
        SceneManager.LoadScene("CenaCredito");
    }
}
