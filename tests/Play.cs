using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives a scene of the example the way a player does: input lines, as in the start.</summary>
public abstract class Play {
    protected Host host;

    protected void Start(string scene, params string[] lines) {
        host = new Host(scene);
        Run(lines);
    }

    protected void Run(params string[] lines) {
        foreach (var line in lines) host.Run(line);
    }

    /// <summary>Holds the way to x, running, until Kenny gets there.</summary>
    protected void RunTo(float x) {
        int way = x > X("Kenny") ? 1 : -1;
        while ((x - X("Kenny")) * way > 0) host.Run($"Horizontal={way} Correr");
        host.Run("1");
    }

    /// <summary>The enemies' shot, taken before the first frame hides the spawner.</summary>
    protected static GameObject Shot() => GameObject.Find("SpawInimigo").GetComponent<SpawInimigo>().inimigoPrefab.GetComponent<Inimigo>().tiroPrefab;

    protected static Transform T(string name) => GameObject.Find(name)?.transform;
    protected static float X(string name) => T(name).position.x;
    protected static float Y(string name) => T(name).position.y;
    protected static int Count(string name) => GameObject.all.Count(g => g.name == name);
}
