/*
 * Kenny, ghost, cart, camera, parallax and toy plane behaviour in the "Inicio Game" scene. Tests
 * that compare two runs call Start twice, so the second run begins from a fresh host.
 */
using UnityEngine;
using Xunit;

public class InicioGameTests : Play {
    [Fact]
    public void KennyStartsAtPoKennyWalksRunsJumpsAndTurns() {
        Start("Inicio Game", "1");
        // Kenny starts at (0, 0.5, 0). Walking right for 50 frames reaches 2, and running for 50
        // more adds 3.
        Assert.Equal(new Vector3(0, 0.5f, 0), T("Kenny").position);
        Run("Horizontal=1 50");
        Assert.Equal(2, X("Kenny"), 1);
        Run("Horizontal=1 Correr 50");
        Assert.Equal(5, X("Kenny"), 1);
        Run("Jump", "10");
        Assert.True(Y("Kenny") > 1);
        Run("Horizontal=-1 5");
        Assert.Equal(-1, T("Kenny").localScale.x);
    }

    [Fact]
    public void HeldBetweenEsqAndDirAndNoJumpInMidAir() {
        Start("Inicio Game", "Horizontal=-1 Correr 200");
        // Running both ways stops Kenny at -5 and at 45. The jump check compares Jump, wait, Jump
        // with Jump, wait, idle from the same place, so equal heights mean the mid-air Jump did
        // nothing.
        Assert.InRange(X("Kenny"), -5.1f, -5);
        Run("Horizontal=1 Correr 1000");
        Assert.InRange(X("Kenny"), 45, 45.1f);
        Run("Jump", "20", "Jump", "20");
        float once = Y("Kenny");
        Start("Inicio Game", "Horizontal=1 Correr 1000", "Jump", "20", "1", "20");
        Assert.Equal(once, Y("Kenny"), 3);
    }

    [Fact]
    public void GhostGlidesOnTheButtonAndTextFollowsThreeSecondsLater() {
        Start("Inicio Game", "Horizontal=1 100", "130");
        // The ghost has stopped at (5, 2.5, 0) while the Interfone text waits at y 9. Seventy
        // frames later the text is at y 4, and further frames move it to x 4.1.
        Assert.Equal(new Vector3(5, 2.5f, 0), T("Fantasma").position);
        Assert.Equal(new Vector3(4, 9, 0), T("Interfone").position);
        Run("70");
        Assert.Equal(new Vector3(4, 4, 0), T("Interfone").position);
        bool towardC = false;
        for (int i = 0; i < 30; i++) {
            Run("Horizontal=1");
            towardC |= T("Interfone").position == new Vector3(4.1f, 4, 0);
        }
        Assert.True(towardC);
    }

    [Fact]
    public void CartEvery13SecondsDrivesToDestinoAndTouchingOneHidesTheGroup() {
        Start("Inicio Game", "640");
        // There is no cart at 640 frames and one 20 frames later; it moves 1 unit left in 50
        // frames. Kenny walking into it deactivates CoisasCarrinho, and Destino is no longer
        // found.
        Assert.Equal(0, Count("Carrinho(Clone)"));
        Run("20");
        Assert.Equal(1, Count("Carrinho(Clone)"));
        float x = X("Carrinho(Clone)");
        Run("50");
        Assert.Equal(x - 1, X("Carrinho(Clone)"), 2);
        Run("Horizontal=1 500");
        Assert.False(GameObject.all.Find(g => g.name == "CoisasCarrinho").activeInHierarchy);
        Assert.Null(GameObject.Find("Destino"));
    }

    [Fact]
    public void CameraFollowsInsideItsBounds() {
        Start("Inicio Game", "Horizontal=1 100");
        // The camera's x follows Kenny to 4 with y 0.5, its y follows his jump, and it stops at x
        // 35 while he runs on.
        Assert.Equal(4, X("Main Camera"), 1);
        Assert.Equal(0.5f, Y("Main Camera"), 2);
        Run("Jump", "15");
        Assert.Equal(Y("Kenny"), Y("Main Camera"), 1);
        Run("Horizontal=1 Correr 600");
        Assert.Equal(35, X("Main Camera"), 1);
    }

    [Fact]
    public void ParallaxRowsShiftAgainstTheCameraNearerFaster() {
        Start("Inicio Game", "1");
        float ac = X("PredioAC2"), p = X("PredioP2"), ceu = X("Ceu2");
        Run("Horizontal=1 25");
        // Moving right makes every shift negative, so the smaller difference is the bigger
        // leftward move: PredioAC2 moves most, then PredioP2, then Ceu2.
        Assert.True(X("PredioAC2") - ac < X("PredioP2") - p);
        Assert.True(X("PredioP2") - p < X("Ceu2") - ceu);
        Assert.True(X("Ceu2") < ceu);
    }

    [Fact]
    public void ToyPlaneRidesOnKennyOrIsDestroyedOnTheGround() {
        Start("Inicio Game", "1");
        // Left alone, the plane at x 1 is destroyed within 60 frames. With Kenny under it, it
        // becomes his child and rides at his x and y 1.15.
        Assert.Equal(1, X("Aviao"));
        Run("60");
        Assert.Null(GameObject.Find("Aviao"));
        Start("Inicio Game", "Horizontal=1 25", "60");
        Assert.Equal(T("Kenny"), T("Aviao").parent);
        Run("Horizontal=1 50");
        Assert.Equal(X("Kenny"), X("Aviao"), 2);
        Assert.Equal(1.15f, Y("Aviao"), 2);
    }
}
