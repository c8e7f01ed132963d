// The host's part: builds each scene's objects in code, as the scene files do in Unity (those files
// are not written). Sprites are blank placeholders. Things lie along x, so that walking and jumping
// from the start reaches each of them; the ground's top is at y = 0.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes {
    const int groundLayer = 8;

    /// <summary>
    /// Each case builds a scene by its exact name; any other name builds nothing.
    /// </summary>
    public static void Build(string name) {
        switch (name) {
            case "Menu Inicial":
                // All six menu buttons call methods on this one _GC.
                var gc = new GameObject("GC").AddComponent<_GC>();
                Button("jogarFloresta", gc.jogarFloresta);
                Button("jogarInicio", gc.jogarInicio);
                Button("informacaoOnca", gc.informacaoOnca);
                Button("cenaCredito", gc.cenaCredito);
                Button("voltarMenu", gc.voltarMenu);
                Button("sairJogo", gc.sairJogo);
                break;
            case "Game Over":
            case "InformacaoOnca":
            case "CenaCredito":
                // These three scenes hold only a back-to-menu button, each with its own _GC.
                Button("voltarMenu", new GameObject("GC").AddComponent<_GC>().voltarMenu);
                break;
            case "Inicio Game": InicioGame(); break;
            case "Game": Game(); break;
            case "Fase Final": FaseFinal(); break;
        }
    }

    static void Button(string name, UnityAction call) => new GameObject(name).AddComponent<Button>().onClick.AddListener(call);

    static GameObject Obj(string name, float x, float y, Transform parent = null) {
        var g = new GameObject(name);
        g.transform.SetParent(parent);
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    static GameObject Sprite(string name, float x, float y, Transform parent = null) {
        var g = Obj(name, x, y, parent);
        g.AddComponent<SpriteRenderer>();
        return g;
    }

    static GameObject Box(GameObject g, float width, float height, bool trigger, string tag = "Untagged") {
        var c = g.AddComponent<Collider2D>();
        c.size = new Vector2(width, height);
        c.isTrigger = trigger;
        g.tag = tag;
        return g;
    }

    /// <summary>
    /// GetField finds only public fields, and a name that matches none gives null, so SetValue then
    /// throws NullReferenceException.
    /// </summary>
    static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    static void Layers(object script, string field, string name, int count, float y) {
        // Fills fields field1 to fieldcount, with x = (i - 2) * 6: for count 4 that is -6, 0, 6
        // and 12; for count 9 it runs from -6 to 42.
        for (int i = 1; i <= count; i++) Set(script, field + i, Sprite(name + i, (i - 2) * 6, y).transform);
    }

    /// <summary>
    /// A box 1 high centred at y -0.5 puts the top at 0. Ground(-20, 60) gives centre 20 and width
    /// 80.
    /// </summary>
    static void Ground(float from, float to) => Box(Obj("Chao", (from + to) / 2, -0.5f), to - from, 1, false, "chao").layer = groundLayer;

    static GameObject MainCamera(float x, float y) {
        var cam = Obj("Main Camera", x, y);
        // Overrides Obj's position to set z to -10, in front of the z = 0 plane.
        cam.transform.position = new Vector3(x, y, -10);
        cam.AddComponent<Camera>();
        return cam;
    }

    static GameObject Dart() {
        var dart = Box(GameObject.Prefab("Dardo"), 0.3f, 0.1f, false, "tiroPersonagem");
        dart.AddComponent<SpriteRenderer>();
        dart.AddComponent<Rigidbody2D>().gravityScale = 0;
        dart.AddComponent<Dardo>();
        dart.AddComponent<BecameInvisible>();
        return dart;
    }

    /// <summary>Kenny is put off his start; his script places him at poKenny (x, 0.5).</summary>
    static T Kenny<T>(float x) where T : MonoBehaviour, new() {
        // groundCheck and mao are placed from the same x - 3 and y 2 as Kenny. groundCheck is 0.5
        // below his centre, at the foot of his box of height 1. mao is 0.5 ahead and 0.1 up.
        var kenny = Box(Sprite("Kenny", x - 3, 2), 0.5f, 1, false, "Player");
        kenny.AddComponent<Rigidbody2D>();
        kenny.AddComponent<Animator>();
        // dynamic binds the fields by name, so a field that T lacks fails only at run time.
        dynamic script = kenny.AddComponent<T>();
        script.groundCheck = Obj("groundCheck", x - 3, 1.5f, kenny.transform).transform;
        script.mao = Obj("mao", x - 2.5f, 2.1f, kenny.transform).transform;
        // poKenny gets no parent, so it stays where it is when Kenny moves.
        script.poKenny = Obj("poKenny", x, 0.5f).transform;
        // 1 << 8 = 256: the mask holds only the layer Ground puts the floor on.
        script.whatIsGround = (LayerMask)(1 << groundLayer);
        script.dardoPrefab = Dart();
        return (T)script;
    }

    static void Enemy<T>(GameObject g, GameObject shot) where T : MonoBehaviour, new() {
        Box(g, 0.8f, 1, true, "Inimigo").AddComponent<SpriteRenderer>();
        dynamic enemy = g.AddComponent<T>();
        enemy.tiroPrefab = shot;
        // The children take g's x at the time of this call; for the prefab that x is 0.
        enemy.dardoPosi = Obj("DardoPosi", g.transform.position.x, 0.5f, g.transform).transform;
        enemy.barraVidaIni = Sprite("BarraVidaIni", g.transform.position.x, 1.3f, g.transform).transform;
    }

    static void InicioGame() {
        Ground(-20, 60);
        Kenny<PlayerInicio>(0);
        // Esq and Dir only mark x -5 and 45; the tests expect Kenny to stop at them.
        Obj("Esq", -5, 0);
        Obj("Dir", 45, 0);
        Box(Obj("BotaoInvisivel", 4, 0.5f), 1, 1, true, "botaoInvisivel");
        var ghost = new GameObject("Fantasminha").AddComponent<Fantasminha>();
        ghost.fantasminha = Sprite("Fantasma", 0, 0).transform;
        ghost.I = Obj("I", 10, 6).transform;
        ghost.D = Obj("D", 5, 2.5f).transform;
        var intercom = new GameObject("TextoFantasminha").AddComponent<TextoFantasminha>();
        intercom.texto = Sprite("Interfone", 0, 0).transform;
        intercom.A = Obj("A", 4, 9).transform;
        intercom.B = Obj("B", 4, 4).transform;
        intercom.C = Obj("C", 12, 4).transform;
        var carts = Obj("CoisasCarrinho", 0, 0).transform;
        // Spawner and Destino sit under CoisasCarrinho, so both go inactive with that object.
        var spawner = Obj("SpawnCarrinho", 30, 0.5f, carts).AddComponent<SpawnCarrinho>();
        spawner.limite = Obj("limite", 30, 0.5f, spawner.transform).transform;
        spawner.carrinhoPrefab = Box(GameObject.Prefab("Carrinho"), 1, 0.8f, true, "carrinho");
        spawner.carrinhoPrefab.AddComponent<SpriteRenderer>();
        spawner.carrinhoPrefab.AddComponent<Carrinho>();
        Obj("Destino", 15, 0.5f, carts);
        var cam = MainCamera(0, 3);
        var follow = cam.AddComponent<CameraControllerIniciogame>();
        // The bounds are x -2 to 35 and y 0 to 4.
        follow.L = Obj("L", -2, 0).transform;
        follow.R = Obj("R", 35, 0).transform;
        follow.U = Obj("U", 0, 4).transform;
        follow.D = Obj("D", 0, 0).transform;
        var parallax = new GameObject("Parallax").AddComponent<MovimentacaoParallaxInicio>();
        Layers(parallax, "predioAC", "PredioAC", 4, 1);
        Layers(parallax, "predioAM", "PredioAM", 4, 2);
        Layers(parallax, "predioAE", "PredioAE", 4, 3);
        Layers(parallax, "predioP", "PredioP", 4, 4);
        Layers(parallax, "ceu", "Ceu", 4, 6);
        parallax.cam = cam.transform;
        // A solid box with a Rigidbody2D, so the plane falls from y 8; poAviao is at (1, 6).
        var plane = Box(Sprite("Aviao", 20, 8), 0.6f, 0.3f, false);
        plane.AddComponent<Rigidbody2D>();
        plane.AddComponent<Aviao>().poAviao = Obj("poAviao", 1, 6).transform;
    }

    static void Game() {
        Ground(-30, 100);
        // BarraVida gets no parent, so it does not move with Kenny.
        Kenny<Player>(0).barraVida = Sprite("BarraVida", 0, 7).transform;
        var texts = new GameObject("TextosArvores").AddComponent<TextoArvores>();
        string[] trees = { "Qua", "Jequi", "Guapu", "Ala" }, names = { "TQuaresmeira", "TJequitiba", "TGuapuruvu", "TAlamanda" }, anchors = { "aQua", "bJequi", "cGuapu", "dAla" };
        for (int i = 0; i < 4; i++) {
            // Signs stand at x 2, 4, 6 and 8. Their texts start at y -5, and each anchor is at the
            // same x as its sign, at y 3.5.
            Box(Obj("Placa" + trees[i], 2 + 2 * i, 1), 1, 2, true, "plaquinha" + trees[i]);
            Set(texts, "texto" + trees[i], Sprite(names[i], 0, -5).transform);
            Set(texts, anchors[i], Obj(anchors[i], 2 + 2 * i, 3.5f).transform);
        }
        // At y -0.25 with a height of 0.5, the platform's top is at 0, level with the ground. It
        // runs between Ini at 12 and Dest at 18.
        var platform = Box(Sprite("Plataforma", 12, -0.25f), 2, 0.5f, false, "plataformaMovel").AddComponent<PlataformaMovel>();
        platform.plataforma = platform.transform;
        platform.Ini = Obj("Ini", 12, -0.25f).transform;
        platform.Dest = Obj("Dest", 18, -0.25f).transform;
        // Kenny meets these triggers in x order: 22, then 32, then 45.
        Box(Obj("ColInimigoAtivo2", 22, 2), 0.5f, 4, true, "colInimigoAtivo2");
        Box(Obj("ColInimigoAtivo", 32, 2), 0.5f, 4, true, "colInimigoAtivo");
        Box(Obj("ColInimigoAtivo1", 45, 2), 0.5f, 4, true, "colInimigoAtivo1");
        var shot = Box(GameObject.Prefab("TiroInimigo"), 0.3f, 0.1f, true, "tiroInimigo");
        shot.AddComponent<SpriteRenderer>();
        shot.AddComponent<Rigidbody2D>().gravityScale = 0;
        shot.AddComponent<onTrigger>();
        var enemy = GameObject.Prefab("Inimigo");
        enemy.transform.position = new Vector3(0, 0.5f, 0);
        Enemy<Inimigo>(enemy, shot);
        var spawner = Obj("SpawInimigo", 28, 0.5f).AddComponent<SpawInimigo>();
        spawner.inimigoPrefab = enemy;
        spawner.limite = Obj("limite", 28, 0.5f, spawner.transform).transform;
        // The area spans x 35 to 39, around both cage sprites at 38.
        var cage = Box(Obj("AreaJaula", 37, 1), 4, 2, true, "interacao").AddComponent<Jaula>();
        var open = Sprite("JaulaAberta", 38, 1);
        Box(Obj("DentroJaula", 38, 1, open.transform), 1, 2, true, "jaulaAber");
        // Index 0 is the closed cage, with a solid box; index 1 is the open one.
        cage.estadoJaula = new[] { Box(Sprite("JaulaFechada", 38, 1), 1, 2, false), open };
        var message = new GameObject("TextoOnca").AddComponent<TextoOnca>();
        message.texto = Sprite("MensagemOnca", 0, 0).transform;
        message.A = Obj("A", 38, 10).transform;
        message.B = Obj("B", 38, 5).transform;
        var button = Sprite("botaoProsseguir", 0, 0);
        button.AddComponent<Button>().onClick.AddListener(new GameObject("GC").AddComponent<_GC>().informacaoOnca);
        var go = button.AddComponent<botaoProsseguir>();
        go.botao = button.transform;
        go.A = Obj("A", 41, 10).transform;
        go.B = Obj("B", 41, 4).transform;
        var boss = Obj("InimigoBoss", 0, 0).transform;
        Enemy<InimigoBoss>(Obj("Inimigo", 52, 0.5f, boss), shot);
        Sprite("InimigoDormindoBoss", 52, 0.5f, boss).AddComponent<InimigoDormindo>();
        // The water spans x -26 to -22, on ground that reaches -30.
        Box(Obj("Agua", -24, 0.5f), 4, 1, true, "agua");
        // Passaro's script starts disabled.
        Sprite("Passaro", -14, 1).AddComponent<BecameVisible>().enabled = false;
        var cam = MainCamera(0, 3);
        var follow = cam.AddComponent<CameraController>();
        follow.L = Obj("L", -20, 0).transform;
        follow.R = Obj("R", 90, 0).transform;
        var parallax = new GameObject("Parallax").AddComponent<MovimentacaoParallax>();
        Layers(parallax, "backGround", "Arvore", 9, 1.5f);
        Layers(parallax, "backGroundM", "Montanha", 9, 3.5f);
        Layers(parallax, "backGroundC", "Ceu", 9, 6);
        parallax.cam = cam.transform;
    }

    static void FaseFinal() {
        Ground(-20, 40);
        Kenny<PlayerFinalFase>(0);
        Obj("ColL", -5, 0);
        // ColL and ColR only mark x -5 and 20.
        Obj("ColR", 20, 0);
        MainCamera(0, 3);
    }
}
