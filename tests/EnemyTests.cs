/*
 * Enemy, boss and shot behaviour in the "Game" scene, driven through Play's Start, Run and RunTo.
 * Most tests seed Random with 1 so random spawn and firing choices repeat. They run Kenny to x
 * 22.5, where the spawner appears, then step one frame at a time until the first "Inimigo(Clone)"
 * exists. Facing is read from the sign of localScale.x, and health from the x scale of the
 * BarraVidaIni and BarraVida bars.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EnemyTests : Play {
    /// <summary>
    /// FindLast returns the latest object with the name, so after a second spawn this gives the new
    /// clone; T uses GameObject.Find instead.
    /// </summary>
    static Transform Newest(string name) => GameObject.all.FindLast(g => g.name == name).transform;

    [Fact]
    public void SpawnerMakesAnEnemyEveryFiveSecondsAtItsPosition() {
        Random.InitState(1);
        Start("Game");
        RunTo(22.5f);
        while (Count("Inimigo(Clone)") == 0) Run("1");
        Assert.Equal(new Vector3(28, 0.5f, 0), Newest("Inimigo(Clone)").position);
        int frames = 0;
        // Counts single frames until a second clone appears; the range 249 to 251 allows one frame
        // either side of 250.
        for (; Count("Inimigo(Clone)") < 2; frames++) Run("1");
        Assert.InRange(frames, 249, 251);
        Assert.Equal(new Vector3(28, 0.5f, 0), Newest("Inimigo(Clone)").position);
    }

    [Fact]
    public void EnemyChasesAndFacesKennyAndTheThirdDartDestroysIt() {
        Random.InitState(1);
        Start("Game");
        RunTo(22.5f);
        while (Count("Inimigo(Clone)") == 0) Run("1");
        Run("25");
        // After 25 frames the enemy has moved from 28 to about 27.5, toward Kenny on its left, and
        // a localScale.x of -1 means it faces him.
        Assert.Equal(27.5f, X("Inimigo(Clone)"), 1);
        Assert.Equal(-1, T("Inimigo(Clone)").localScale.x);
        Run("Atirar", "40", "Atirar", "40");
        // Two darts, each given 40 frames to land, leave one third of the bar, so the third dart
        // empties it.
        Assert.Equal(1 / 3f, T("BarraVidaIni").localScale.x, 3);
        Run("Atirar", "40");
        Assert.Equal(0, Count("Inimigo(Clone)"));
    }

    [Fact]
    public void RunningIntoAnEnemyCostsOneHealth() {
        Start("Game");
        RunTo(22.5f);
        while (Count("Inimigo(Clone)") == 0) Run("1");
        // Walking to the enemy's x makes Kenny touch it, and 6/7 means one of seven health steps
        // is gone.
        RunTo(X("Inimigo(Clone)"));
        Assert.Equal(6 / 7f, T("BarraVida").localScale.x, 3);
    }

    [Fact]
    public void BossFiresInAboutHalfOfItsChecksOneASecond() {
        Random.InitState(1);
        Start("Game");
        RunTo(45.5f);
        var shots = new HashSet<GameObject>();
        for (int frame = 0; frame < 600; frame++) {
            Run(X("Kenny") > 33 ? "Horizontal=-1 Correr" : "1");
            // The HashSet makes a shot that stays alive across many frames count only once.
            shots.UnionWith(GameObject.all.FindAll(g => g.name == "TiroInimigo(Clone)"));
        }
        Assert.InRange(shots.Count, 4, 9);
    }

    [Fact]
    public void FiveDartsSwapTheBossForTheSleepingBossWhoKeepsFacingKenny() {
        Random.InitState(1);
        Start("Game");
        RunTo(45.5f);
        for (int dart = 0; dart < 4; dart++) Run("Atirar", "40");
        Assert.NotNull(T("Inimigo"));
        Assert.Equal(0.2f, T("BarraVidaIni").localScale.x, 3);
        Run("Atirar", "40");
        Assert.Null(T("Inimigo"));
        Assert.Equal(-1, T("InimigoDormindoBoss").localScale.x);
        RunTo(X("InimigoDormindoBoss") + 2);
        Assert.Equal(1, T("InimigoDormindoBoss").localScale.x);
    }

    [Fact]
    public void ShotPassesTriggersAndIsRemovedOnTouchingKenny() {
        Start("Game");
        var shot = Object.Instantiate(Shot(), new Vector3(5, 0.5f, 0), Quaternion.identity);
        shot.GetComponent<Rigidbody2D>().velocity = new Vector2(-4, 0);
        Run("50");
        // Moving 4 units in 50 frames matches a velocity of -4 at 50 frames a second.
        Assert.Equal(1, X("TiroInimigo(Clone)"), 1);
        Run("20");
        Assert.False(shot);
        Assert.Equal(6 / 7f, T("BarraVida").localScale.x, 3);
    }

    [Fact]
    public void BecameVisibleTurnsItsScriptOnOnceTheCameraSeesIt() {
        Start("Game", "Horizontal=-1 100");
        var script = GameObject.Find("Passaro").GetComponent<BecameVisible>();
        Assert.False(script.enabled);
        Run("Horizontal=-1 40");
        Assert.True(script.enabled);
    }
}
