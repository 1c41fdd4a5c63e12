// The start of "Teesy Tones" on the stand-in engine (stubs/UnityEngine): it registers a builder for
// every scene that the scripts load, which makes the objects and inspector fields that the missing
// scene files held (art and sound are blank placeholders), and hands over to the typed-command console.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class TeesyTonesStart
{
    public const string Plattformen = "Plattformlevel", Prototyp = "Toni Prototyp";

    public static void Main(string[] args)
    {
        // Builders must be registered before Play, whose Begin only loads a scene known by name.
        Register();
        // A first command-line argument, when given, names the scene to start in place of "00
        // Album".
        Engine.Play(args, "00 Album");
    }

    public static void Register()
    {
        // Only "00 Album" creates the GameDesign object; "01 Tour" builds the album alone.
        Engine.Register("00 Album", () => { GameDesign(); AlbumScene(); });
        Engine.Register("01 Tour", AlbumScene);
        Engine.Register("02 StartScreen", StartScreen);
        Engine.Register("03 Lvl1 Schulhof", Schulhof);
        Engine.Register("04 Lvl2 Mofa", Mofa);
        Engine.Register("05 Lvl3 SkyDive", SkyDive);
        Engine.Register("06 Lvl4 Wueste", Wueste);
        // The Info scene puts all three scripts on one object.
        Engine.Register("07 Info", () => { var info = Obj("Info"); Add<ScreenShot>(info); Add<NextSzene>(info); Add<PunktZahlCheck>(info); });
        Engine.Register("08 Gewinnspiel", () => Add<ScreenShot>(Obj("Gewinnspiel")));
        Engine.Register("09 Logos", () => Add<IntroLvl>(Obj("Logos")));
        Engine.Register(Plattformen, PlattformScene);
        Engine.Register(Prototyp, PrototypScene);
    }

    // ---- helpers: x and y are local to the parent ----

    static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged", bool active = true)
    {
        var g = new GameObject(name) { tag = tag };
        // The parent is set before localPosition, so x and y are taken relative to it. A null
        // parent leaves the object at the root.
        g.transform.SetParent(parent?.transform);
        g.transform.localPosition = new Vector3(x, y);
        // Activity is set last. Callers still add components to inactive objects afterwards, as
        // with the templates and hidden UI parts below.
        g.SetActive(active);
        return g;
    }

    static T Add<T>(GameObject g) where T : Component, new() => g.AddComponent<T>();

    /// <summary>
    /// The offset moves the box's centre up by offsetY. Calling Box twice on one object gives it
    /// two colliders, as PlattformScene does.
    /// </summary>
    static BoxCollider2D Box(GameObject g, float width, float height, bool trigger = false, float offsetY = 0)
    {
        var box = g.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.offset = new Vector2(0, offsetY);
        box.isTrigger = trigger;
        return box;
    }

    static CircleCollider2D Circle(GameObject g, float radius, bool trigger)
    {
        var circle = g.AddComponent<CircleCollider2D>();
        circle.radius = radius;
        circle.isTrigger = trigger;
        return circle;
    }

    static Rigidbody2D Body(GameObject g, float gravityScale)
    {
        var body = g.AddComponent<Rigidbody2D>();
        body.gravityScale = gravityScale;
        return body;
    }

    /// <summary>
    /// Art("Toni", 2) gives sprites named "Toni 0" and "Toni 1".
    /// </summary>
    static Sprite[] Art(string name, int count) => Enumerable.Range(0, count).Select(i => new Sprite(name + " " + i)).ToArray();
    static GameObject Prefab(GameObject g) => Engine.Prefab(g);

    static Text Label(string name, GameObject parent) => Add<Text>(Obj(name, parent: parent));
    static Image Picture(string name, GameObject parent) => Add<Image>(Obj(name, parent: parent));

    // The GameDesign of 00 Album, kept by its own DontDestroyOnLoad; made here when a later scene is started first.
    static GameDes GameDesign()
    {
        var kept = GameObject.Find("GameDesign");
        // A GameDesign object found by name is reused, so no second one is built.
        if (kept != null) return kept.GetComponent<GameDes>();
        var g = Obj("GameDesign");
        Add<AudioSource>(g);
        var des = Add<GameDes>(g);
        // On starts active and Off starts inactive; only Off carries the Blende script.
        des.On = Obj("On", parent: g);
        des.Off = Obj("Off", parent: g, active: false);
        Add<Blende>(des.Off);
        des.originalTrack = new AudioClip("Teesy Tones");
        des.remixTrack = new AudioClip("Teesy Tones Remix");
        des.aPPlaus = new AudioClip("Applaus");
        return des;
    }

    static void AlbumScene()
    {
        var g = Obj("Album");
        Add<AudioSource>(g);
        var album = Add<Album>(g);
        album.audios = new[] { new AudioClip("Album 1"), new AudioClip("Album 2"), new AudioClip("Album 3") };
        album.loadImg = Picture("Ladebalken", g);
    }

    static void Punkte(GameObject canvas)
    {
        var p = Add<punkteCon>(Obj("Punkte", parent: canvas));
        // Ten digit sprites, "Ziffer 0" to "Ziffer 9". The four place images Stelle0 to Stelle3
        // hang under the Ziffern container, and Lager is an empty sibling transform.
        p.zahl = Art("Ziffer", 10);
        p.Container = Obj("Ziffern", parent: p.gameObject).transform;
        p.Lager = Obj("Lager", parent: p.gameObject).transform;
        p.stellen = Enumerable.Range(0, 4).Select(i => Picture("Stelle" + i, p.Container.gameObject)).ToArray();
    }

    static GirlMgmt Girl(GameObject canvas, int level)
    {
        var girl = Add<GirlMgmt>(Obj("GirlMgmt", parent: canvas));
        girl.SzeneNr = level;
        // The girl object starts inactive. Its Text sits on that same object, and each level sets
        // its line on the returned GirlMgmt.
        girl.girlObj = Obj("Girl", parent: girl.gameObject, active: false);
        Add<GirlAusschalter>(girl.girlObj);
        girl.girlText = Add<Text>(girl.girlObj);
        return girl;
    }

    static void StartScreen()
    {
        // The Buttons script gets the shared GameDesign, whether it was found or built here.
        var des = GameDesign();
        var canvas = Obj("Canvas");
        Add<ButtonsLvl4>(Obj("Buttons", parent: canvas)).gameDes = des;
        Add<Handling>(Obj("JumpButton", parent: canvas));

        var remix = Add<RemixBtn>(Obj("RemixButton", parent: canvas));
        remix.rmxBtn = Add<Image>(remix.gameObject);
        // The button starts with the locked sprite; the play icon is only stored in RMXplayICN.
        remix.rmxBtn.sprite = new Sprite("Remix gesperrt");
        remix.RMXplayICN = new Sprite("Remix spielen");

        var tutorial = Add<Tutorial>(Obj("Tutorial", parent: canvas));
        tutorial.sprites = Art("Tutorial", 4);
        // The tutorial board starts inactive; its Image and the four sprites "Tutorial 0" to
        // "Tutorial 3" are set separately.
        tutorial.tutImg = Obj("TutorialTafel", parent: tutorial.gameObject, active: false);
        tutorial.imageScr = Add<Image>(tutorial.tutImg);

        var loading = Add<BigGameManager>(Obj("Laden", parent: canvas));
        loading.loadText = Label("LadeText", loading.gameObject);
        loading.fillamountIMg = Picture("LadeBalken", loading.gameObject);
        loading.ladenTexte = new[] { "Toni stimmt die Gitarre", "Der Schulbus kommt", "Sand in den Schuhen", "Gleich geht's los" };
        // This is white with alpha 0, so it is fully transparent.
        loading.blankC = new Color(1, 1, 1, 0);
        loading.levelStart = Add<Animator>(loading.gameObject);
    }

    // ---- the older scripts: a platform level and the Toni prototype ----

    static void PlattformScene()
    {
        var canvas = Obj("Canvas");
        var ground = Obj("Boden", 0, -3.8f, tag: "Boden");
        Box(ground, 20, 1);
        // The solid box spans y -0.5 to 0.5 around the ground's centre. The trigger, 1.2 high and
        // shifted up 0.5, spans -0.1 to 1.1, reaching 0.6 above the solid top.
        Box(ground, 20, 1.2f, true, 0.5f);

        var frame = Obj("GotHitFrame", parent: canvas);
        Add<Image>(frame);
        Add<frameAlpha>(frame);
        Add<Verknuepfung>(Obj("Verknuepfung", parent: Obj("Halterung", 2, 3)));

        var g = Obj("ToniTones", 0, -2.8f, tag: "Toni");
        // Gravity scale 15 makes Toni fall fifteen times as fast as with scale 1.
        Body(g, 15);
        Box(g, 0.8f, 1);
        var toni = Add<ToniTones>(g);
        toni.toniAnsicht = Add<SpriteRenderer>(Obj("ToniSprite", parent: g));
        toni.jumpSpeed = 12;
        toni.sprungHohe = 1;
        toni.walkSpeed = 3;
        toni.toniIdle = new Sprite("Toni steht");
        toni.toniJump = new Sprite("Toni springt");
        toni.aufBlendFarbePunkte = Color.white;
        toni.aktuelleEBene = Label("Punkte", canvas);
        toni.plattFormCon = Obj("PlattformContainer");
        toni.baumCon = Obj("BaumContainer");
        toni.himmelLoop = Prefab(Obj("Himmel"));
        toni.endlosBaumlinks = Prefab(Obj("BaumLinks"));
        toni.endlosBaumrechts = Prefab(Obj("BaumRechts"));

        var platform = Obj("Plattform", tag: "plattform");
        Box(platform, 3, 0.4f);
        // The platform has the same pattern as the ground: the solid box spans y -0.2 to 0.2, and
        // the trigger spans 0 to 1, 0.8 above the solid top.
        Box(platform, 3, 1, true, 0.5f);
        Add<plattForm>(platform);
        var branch = Obj("Ast", parent: platform);
        Add<SpriteRenderer>(branch);
        // The bonus sits 0.8 right of and 0.7 above the platform's centre, inside the trigger
        // band.
        var bonus = Obj("Bonus", 0.8f, 0.7f, platform);
        Box(bonus, 0.5f, 0.5f, true);
        Add<SpriteRenderer>(bonus);
        var b = Add<Bonus>(bonus);
        b.bonusSpr = Art("Bonus", 4);
        b.unsichtbar = new Color(1, 1, 1, 0);
        b.regenBogenAst = new Sprite("Regenbogenast");
        // boDy points at the platform's own Ast child, so each platform copy gets its own branch.
        b.boDy = branch;
        toni.plattFormPrefab = Prefab(platform);
    }

    static void PrototypScene()
    {
        var manager = Add<GameManager>(Obj("GameManager"));
        manager.speed = 3;
        manager.toniTones = Obj("Toni", 0, -2.75f);
        manager.tonisAnim = Add<Animator>(manager.toniTones);
        var ball = Obj("Ball");
        // This prototype uses a 3D Rigidbody with gravity switched off, unlike the 2D bodies of
        // the other scenes.
        Add<Rigidbody>(ball).useGravity = false;
        Add<newegung>(ball);
        manager.ballPrefab = Prefab(ball);
    }
}
