/*
 * Kenny, cage, health, trigger, platform, camera, parallax and dart behaviour in the "Game" scene.
 * Each test starts a fresh host and reads positions, scales, object counts and host.scene after
 * scripted input. Checks tied to places in the level use RunTo with fixed x values such as 22.5,
 * 32.5, 35 and 45.5.
 */
using UnityEngine;
using Xunit;

public class GameTests : Play {
    [Fact]
    public void KennyWalksRunsJumpsTurnsAndThrowsTheWayHeFaces() {
        Start("Game", "Horizontal=-1 50");
        // After 50 frames walking left Kenny is near x -2, and after turning, his dart starts left
        // of x -3.
        Assert.Equal(-2, X("Kenny"), 1);
        Assert.Equal(-1, T("Kenny").localScale.x);
        Run("Atirar", "10");
        Assert.True(X("Dardo(Clone)") < -3);
        // Running for 50 frames takes him on to about -5, and the jump lifts him above 1.5.
        Run("Horizontal=-1 Correr 50", "Jump", "10");
        Assert.Equal(-5, X("Kenny"), 1);
        Assert.True(Y("Kenny") > 1.5f);
    }

    [Fact]
    public void SignShowsItsTreeTextAtItsAnchorAndHidesOnLeaving() {
        Start("Game", "Horizontal=1 50");
        Assert.Equal(new Vector3(2, 3.5f, 0), T("TQuaresmeira").position);
        Assert.Null(T("TJequitiba"));
        Run("Horizontal=1 50");
        Assert.Null(T("TQuaresmeira"));
        Assert.NotNull(T("TJequitiba"));
    }

    [Fact]
    public void AtirarInTheCageAreaOpensItOnceAndDartsComeBackOutside() {
        Start("Game");
        RunTo(35);
        // At x 35 the throw opens the cage and uses up the dart, so no Dardo(Clone) remains. A
        // second throw leaves the cage open, and back at x 33 a throw makes a dart again.
        Run("Atirar", "5");
        Assert.Null(T("JaulaFechada"));
        Assert.NotNull(T("JaulaAberta"));
        Assert.Equal(0, Count("Dardo(Clone)"));
        Run("Atirar", "5");
        Assert.NotNull(T("JaulaAberta"));
        RunTo(33);
        Run("Atirar", "5");
        Assert.Equal(1, Count("Dardo(Clone)"));
    }

    [Fact]
    public void ShotsShrinkTheHealthBarAndTheSeventhLoadsGameOver() {
        Start("Game");
        // The shot is read before the first frame because Play's Shot needs SpawInimigo to still
        // be found. Each shot is placed on Kenny and given one frame: six leave 1/7 of the bar,
        // and the seventh switches host.scene to "Game Over".
        var shot = Shot();
        Run("1");
        for (int hit = 1; hit <= 6; hit++) {
            Object.Instantiate(shot, T("Kenny").position, Quaternion.identity);
            Run("1");
        }
        Assert.Equal(1 / 7f, T("BarraVida").localScale.x, 3);
        Assert.Equal("Game", host.scene);
        Object.Instantiate(shot, T("Kenny").position, Quaternion.identity);
        Run("1");
        Assert.Equal("Game Over", host.scene);
    }

    [Fact]
    public void WaterLoadsGameOverAtOnce() {
        // Running left for 400 frames reaches the water, which loads "Game Over" directly.
        Start("Game", "Horizontal=-1 Correr 400");
        Assert.Equal("Game Over", host.scene);
    }

    [Fact]
    public void TriggersSwitchTheSpawnerAndBringTheBoss() {
        Start("Game", "1");
        // The spawner and the boss are absent at first. Reaching x 22.5 turns the spawner on, 32.5
        // removes it, and 45.5 brings the boss, found under the name "Inimigo".
        Assert.Null(T("SpawInimigo"));
        Assert.Null(T("InimigoBoss"));
        RunTo(22.5f);
        Assert.NotNull(T("SpawInimigo"));
        RunTo(32.5f);
        Assert.Null(T("SpawInimigo"));
        RunTo(45.5f);
        Assert.NotNull(T("Inimigo"));
    }

    [Fact]
    public void InTheOpenCageTheMessageAndButtonSlideInAfterASecond() {
        Start("Game");
        RunTo(35);
        Run("Atirar", "1");
        RunTo(37.5f);
        Run("40");
        // The message still waits at y 10 forty frames after Kenny reaches 37.5, and has slid to y
        // 5 after 60 more; pressing botaoProsseguir then loads InformacaoOnca.
        Assert.Equal(new Vector3(38, 10, 0), T("MensagemOnca").position);
        Run("60");
        Assert.Equal(new Vector3(38, 5, 0), T("MensagemOnca").position);
        Assert.True(Y("botaoProsseguir") < 10);
        Run("botaoProsseguir");
        Assert.Equal("InformacaoOnca", host.scene);
    }

    [Fact]
    public void PlatformGoesToDestAndBackWithKennyRidingOnIt() {
        Start("Game", "Horizontal=1 150");
        // The platform is at x 18 after 150 frames and back at 12 after another 150. Kenny riding
        // it is parented to it, so his offset from it holds while it moves to 16.
        Assert.Equal(18, X("Plataforma"), 1);
        Run("Horizontal=1 140", "10");
        Assert.Equal(12, X("Plataforma"), 1);
        Assert.Equal(T("Plataforma"), T("Kenny").parent);
        float offset = X("Kenny") - X("Plataforma");
        Run("100");
        Assert.Equal(16, X("Plataforma"), 1);
        Assert.Equal(offset, X("Kenny") - X("Plataforma"), 2);
    }

    [Fact]
    public void CameraFollowsKennyOnlyBetweenLAndR() {
        Start("Game", "Horizontal=1 50");
        // The camera's x matches Kenny's at 2 and its y stays 3; past its left limit it stops
        // between -20 and -19.9 while Kenny goes on to -21.
        Assert.Equal(2, X("Main Camera"), 1);
        Assert.Equal(3, Y("Main Camera"));
        RunTo(-21);
        Assert.InRange(X("Main Camera"), -20, -19.9f);
    }

    [Fact]
    public void ForestLayersShiftAgainstTheCameraAtTheirOwnSpeeds() {
        Start("Game", "1");
        float trees = X("Arvore2"), hills = X("Montanha2"), sky = X("Ceu2");
        Run("Horizontal=-1 25");
        // As the camera moves left every layer shifts right: the trees most, then the hills, then
        // the sky.
        Assert.True(X("Arvore2") - trees > X("Montanha2") - hills);
        Assert.True(X("Montanha2") - hills > X("Ceu2") - sky);
        Assert.True(X("Ceu2") > sky);
    }

    [Fact]
    public void DartFliesStraightAndFallsOnceItHitsTheCage() {
        Start("Game");
        RunTo(33.5f);
        Run("Atirar", "10");
        // A flying dart keeps y 0.6, and after hitting the cage it falls to about 0.05.
        Assert.Equal(0.6f, Y("Dardo(Clone)"), 3);
        Run("50");
        Assert.Equal(0.05f, Y("Dardo(Clone)"), 2);
    }

    [Fact]
    public void DartIsDestroyedOnceOutOfView() {
        Start("Game", "Atirar", "60");
        // The dart is still there after 60 frames and gone 30 frames later, once it is out of
        // view.
        Assert.Equal(1, Count("Dardo(Clone)"));
        Run("30");
        Assert.Equal(0, Count("Dardo(Clone)"));
    }
}
