/*
 * Menu buttons changing scenes, and Kenny's movement, limits and darts in the "Fase Final" scene;
 * Engine.quit tells quitting apart from loading a scene.
 */
using UnityEngine;
using Xunit;

public class MenuAndFinalStageTests : Play {
    /// <summary>
    /// Each row gives the starting scene, the button input and the scene it must load, and these
    /// buttons must leave Engine.quit false.
    /// </summary>
    [Theory]
    [InlineData("Menu Inicial", "jogarFloresta", "Game")]
    [InlineData("Menu Inicial", "jogarInicio", "Inicio Game")]
    [InlineData("Menu Inicial", "informacaoOnca", "InformacaoOnca")]
    [InlineData("Menu Inicial", "cenaCredito", "CenaCredito")]
    [InlineData("CenaCredito", "voltarMenu", "Menu Inicial")]
    [InlineData("Game Over", "voltarMenu", "Menu Inicial")]
    public void EachMenuButtonLoadsItsScene(string scene, string button, string loaded) {
        Start(scene, button);
        Assert.Equal(loaded, host.scene);
        Assert.False(Engine.quit);
    }

    [Fact]
    public void SairJogoQuits() {
        Start("Menu Inicial", "sairJogo");
        Assert.True(Engine.quit);
        Assert.Equal("Menu Inicial", host.scene);
    }

    [Fact]
    public void KennyWalksRunsHeldAtColLAndThrowsTheWayHeFaces() {
        // Kenny stops at x -5. A dart thrown while facing left moves 1.6 units left in 20 frames
        // with flipX set.
        Start("Fase Final", "Horizontal=1 50");
        Assert.Equal(2, X("Kenny"), 1);
        Run("Horizontal=-1 Correr 100");
        Assert.Equal(-4, X("Kenny"), 1);
        Assert.Equal(-1, T("Kenny").localScale.x);
        Run("Horizontal=-1 Correr 200", "Atirar");
        Assert.InRange(X("Kenny"), -5.1f, -5);
        float dart = X("Dardo(Clone)");
        Run("20");
        Assert.Equal(dart - 1.6f, X("Dardo(Clone)"), 2);
        Assert.True(GameObject.Find("Dardo(Clone)").GetComponent<SpriteRenderer>().flipX);
    }

    [Fact]
    public void NoJumpInMidAirAndLandsOnTheGround() {
        // Equal heights mean the mid-air Jump did nothing. The jump rises above 3, and 100 frames
        // later Kenny stands at y 0.5.
        Start("Fase Final", "Jump", "30", "Jump", "20");
        float once = Y("Kenny");
        Start("Fase Final", "Jump", "30", "1", "20");
        Assert.Equal(once, Y("Kenny"), 3);
        Assert.True(once > 3);
        Run("100");
        Assert.Equal(0.5f, Y("Kenny"), 2);
    }

    [Fact]
    public void HeldAtColRAndDartGoesRightAfterTurningBack() {
        // After turning left and then running right, Kenny stops at x 20, and his dart goes right,
        // unflipped.
        Start("Fase Final", "Horizontal=-1 5", "Horizontal=1 Correr 400", "Atirar", "10");
        Assert.InRange(X("Kenny"), 20, 20.1f);
        Assert.True(X("Dardo(Clone)") > 20.5f);
        Assert.False(GameObject.Find("Dardo(Clone)").GetComponent<SpriteRenderer>().flipX);
    }
}
