// The four level scenes of "Teesy Tones", built for the stand-in engine (stubs/UnityEngine) as the
// missing scene files held them: only the objects and fields that the scripts read, laid out so that
// each level plays with plain box colliders.
using System.Linq;
using UnityEngine;

public static partial class TeesyTonesStart
{
    // ---- 03: Toni climbs the tree in the school yard ----

    static void Schulhof()
    {
        var canvas = Obj("Canvas");
        // The ground's top is at y 2.5, below Toni at y 3. The walls are 230 high and centred at y
        // 115, so they span y 0 to 230. Their inner faces at -4.54 and 3.66 leave a shaft 8.2
        // wide.
        Box(Obj("Boden", 0, 2, tag: "Boden"), 14, 1);
        Box(Obj("WandLinks", -5.04f, 115), 1, 230);
        Box(Obj("WandRechts", 4.16f, 115), 1, 230);

        // Toni's own object gets the body with gravity scale 1 and the solid box, but keeps the
        // default tag; the "Toni" tag sits on the same-sized trigger child at Toni's origin.
        var g = Obj("Toni", 0, 3);
        Body(g, 1);
        Box(g, 0.8f, 1);
        Box(Obj("ToniTrigger", parent: g, tag: "Toni"), 0.8f, 1, true);
        var toni = Add<ToniSpringt>(g);
        toni.sprungStaerke = 12;
        toni.laufGeschwindigkeit = 1;
        toni.HoeheStufe2 = 60;
        toni.HoeheStufe3 = 150;
        toni.abstandReihen = 2.5f;
        toni.sprites = Art("Toni", 2);
        toni.spriteBody = Obj("ToniSprite", parent: g);
        Add<SpriteRenderer>(toni.spriteBody);
        toni.schleuderStaub = Obj("SchleuderStaub", parent: g, active: false);
        toni.LaubContainer = Obj("Reihen").transform;
        // The row template is built after toni has its other fields, and its ReiheDesigner points
        // at this scene's Toni.
        toni.reihePrefab = Reihe(g);
        toni.himmelPrefab = Prefab(Obj("Himmel"));
        toni.baeumeLR = new[] { Prefab(Obj("BaumLinks")), Prefab(Obj("BaumRechts")) };

        var camera = Add<Kamerahohe>(Obj("Main Camera"));
        camera.Toni = g;
        camera.Kameradifferenz = -2;
        Add<LaubContainer>(Obj("LaubContainer")).ToniTones = g;
        var sky = Obj("HimmelHintergrund");
        Add<SpriteRenderer>(sky);
        Add<scrollingHimmelLvl1>(sky).speed = 0.02f;
        Add<Markierung>(Obj("Markierung", parent: canvas)).Toni = g;
        Punkte(canvas);
        Girl(canvas, 1).Lvl1No1 = "Kletter hoch, Toni!";
    }

    // A row of five places: branch, three coins, shadow, slingshot and beehive at each.
    static GameObject Reihe(GameObject toni)
    {
        // The row is built in the scene and only turned into a template at the end, so every
        // place's objects below are children of it.
        var row = Obj("Reihe");
        var r = Add<ReiheDesigner>(row);
        // Toni lies outside the row, so copies of the row keep pointing at the scene's Toni. The
        // seven arrays hold the row's own children, and a copy gets them remapped element by
        // element to its own children.
        r.Toni = toni;
        r.aestePos = new GameObject[5];
        r.kupfercoinsPos = new GameObject[5];
        r.silbercoinsPos = new GameObject[5];
        r.coinsPos = new GameObject[5];
        r.schattenPos = new GameObject[5];
        r.schleudernPos = new GameObject[5];
        r.bienStockpos = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // For i from 0 to 4, x is -3.7, -1.85, 0, 1.85 and 3.7. With 1.8-wide branches,
            // neighbours are 0.05 apart.
            float x = -3.7f + 1.85f * i;
            r.aestePos[i] = Obj("Ast" + i, x, 0, row, "Boden");
            Box(r.aestePos[i], 1.8f, 0.4f);
            Add<PlatformEffector2D>(r.aestePos[i]);
            // Select's index becomes TypeOfCoin: 0 for copper, 1 for silver and 2 for gold. The
            // array keeps that order, which decides the list each coin goes into below. All three
            // coins share place i at height 1.
            var coins = new[] { "Kupfer", "Silber", "Gold" }.Select((name, type) =>
            {
                // Only the copper coin starts active; the silver and gold coins at the same place
                // start inactive.
                var coin = Obj(name + i, x, 1, row, active: type == 0);
                Circle(coin, 0.3f, true);
                Add<SpriteRenderer>(coin);
                var c = Add<CoinLvl1>(coin);
                c.TypeOfCoin = type;
                c.CoinPos = i;
                c.reiheDes = r;
                c.exploSion = Obj("Explosion", parent: coin, active: false);
                return coin;
            }).ToArray();
            r.kupfercoinsPos[i] = coins[0];
            r.silbercoinsPos[i] = coins[1];
            r.coinsPos[i] = coins[2];
            // At each place the shadow sits 0.25 above the branch and the beehive 0.8 below it.
            r.schattenPos[i] = Obj("Schatten" + i, x, 0.25f, row);
            r.schleudernPos[i] = Obj("Schleuder" + i, x, 0, row, active: false);
            Add<Animator>(r.schleudernPos[i]);
            // The slingshot object starts inactive and has no collider of its own. Its "Band"
            // child, tagged "Schleuder", carries a branch-sized box with the same one-way effector
            // as a branch.
            var band = Obj("Band", parent: r.schleudernPos[i], tag: "Schleuder");
            Box(band, 1.8f, 0.4f);
            Add<PlatformEffector2D>(band);
            r.bienStockpos[i] = Obj("Bienenstock" + i, x, -0.8f, row);
        }
        // Prefab comes last so that every child made above leaves the scene with the row.
        return Prefab(row);
    }

    // ---- 04: Toni rides his moped to school ----

    static void Mofa()
    {
        var canvas = Obj("Canvas");
        var manager = Add<GameManager2>(Obj("GameManager"));
        // Unlike Schulhof, Toni carries the "Toni" tag itself, has only a trigger box, and has a
        // body with gravity scale 0.
        var toni = Obj("Toni", 0, -3.5f, tag: "Toni");
        Body(toni, 0);
        Box(toni, 0.8f, 1.4f, true);
        manager.toniTones = toni;
        manager.toniAnim = Add<Animator>(toni);
        manager.fahrSpeed = 4;
        manager.abStand = 2;
        manager.normalerTrail = Obj("NormalerTrail", 0, -1, toni);
        manager.SpeedTrail = Obj("SpeedTrail", 0, -1, toni, active: false);

        // When this template is copied, fields that point at its children (kupferCoin, silberCoin,
        // goldCoin, exploSion, schatten) are remapped to the copy's own children. The children are
        // made before Prefab so that they belong to the template.
        var coin = Add<CoinLvl2>(Obj("Muenze"));
        Circle(coin.gameObject, 0.4f, true);
        coin.kupferCoin = Obj("Kupfer", parent: coin.gameObject);
        // Copper starts visible; silver and gold start inactive.
        coin.silberCoin = Obj("Silber", parent: coin.gameObject, active: false);
        coin.goldCoin = Obj("Gold", parent: coin.gameObject, active: false);
        coin.exploSion = Obj("Explosion", parent: coin.gameObject, active: false);
        Add<SelfDestruct>(coin.exploSion).selfdestruct_in = 1;
        coin.schatten = Obj("Schatten", parent: coin.gameObject);
        coin.Stufe2 = 5;
        coin.Stufe3 = 10;
        manager.MunzePrefab = Prefab(coin.gameObject);

        var can = Obj("Kanister");
        Box(can, 0.8f, 0.8f, true);
        Add<Benzinkanister>(can);
        manager.KanisterPrefab = Prefab(can);

        var bus = Obj("Bus");
        // The bus trigger is 2.4 by 5, spanning x ±1.2 and y ±2.5. The side walls at ±1.3 are 0.2
        // wide, so they reach 0.2 past each side. The rear box at -2.6 spans y -2.7 to -2.5, just
        // below the bus's lower edge.
        Box(bus, 2.4f, 5, true);
        Add<schulBus>(bus);
        var left = Obj("LinkeWand", -1.3f, 0, bus);
        Box(left, 0.2f, 4.6f, true);
        Add<linkeWand>(left);
        var right = Obj("RechteWand", 1.3f, 0, bus);
        Box(right, 0.2f, 4.6f, true);
        Add<rechteWand>(right);
        var rear = Obj("Heck", 0, -2.6f, bus);
        Box(rear, 2.4f, 0.2f, true);
        Add<Heck>(rear);
        manager.BusPrefab = Prefab(bus);

        // The car and the street objects stay in the scene; only the coin, canister, bus and
        // buildings become templates.
        var car = Obj("Auto", 0, 8);
        Box(car, 1.6f, 3, true);
        Add<AutoScript>(car);
        var street = Obj("Strasse");
        Add<SpriteRenderer>(street);
        Add<scrollingStrasseLvl2>(street).Dividor = 20;
        var pavement = Obj("Gehweg");
        Add<SpriteRenderer>(pavement);
        Add<moveSTrasse>(pavement).streetspeed = 0.5f;
        var spawner = Add<GebaudeSpawner>(Obj("GebaudeSpawner"));
        // The two spawn points sit 7 to each side of the spawner and 12 above it, in the spawner's
        // local frame.
        spawner.posLinks = Obj("PosLinks", -7, 12, spawner.gameObject);
        spawner.posRechts = Obj("PosRechts", 7, 12, spawner.gameObject);
        // Range(1, 7) gives the seven templates Gebaeude1 to Gebaeude7.
        spawner.Objekte = Enumerable.Range(1, 7).Select(i =>
        {
            var building = Obj("Gebaeude" + i);
            Add<RandObjekte>(building);
            return Prefab(building);
        }).ToArray();
        Add<MarkierungLvl2>(Obj("Markierung", parent: canvas));
        Punkte(canvas);
        Girl(canvas, 2).Lvl2No1 = "Gib Gas, Toni!";
    }

    // ---- 05: Toni skydives through coins and rings ----

    static void SkyDive()
    {
        var canvas = Obj("Canvas");
        var manager = Add<MgmtLvl3>(Obj("GameManager"));
        manager.haeufigKeit = 0.6f;
        manager.haeufigKeitdRinge = 3;
        manager.wertigKeitsStufe1 = 3;
        manager.wertigKeitsStufe2 = 6;
        manager.wertigKeitsStufe3 = 9;
        manager.Hilfe = Obj("Hilfe", parent: canvas, active: false);
        // As in the Schulhof rows, the index gives coinType 0, 1 and 2, and coinPrefab1 to
        // coinPrefab3 take them in that order.
        var coins = new[] { "Kupfermuenze", "Silbermuenze", "Goldmuenze" }.Select((name, type) =>
        {
            var c = Add<CoinObject>(Obj(name, tag: "Coin"));
            Circle(c.gameObject, 0.4f, true);
            c.coinType = type;
            c.speedCoin = 3;
            c.coinBody = Obj("Body", parent: c.gameObject);
            c.explosion = Obj("Explosion", parent: c.gameObject, active: false);
            return Prefab(c.gameObject);
        }).ToArray();
        manager.coinPrefab1 = coins[0];
        manager.coinPrefab2 = coins[1];
        manager.coinPrefab3 = coins[2];
        // The ring's "Ring" tag and its 2 by 0.4 trigger are copied with the template. smokeTrails
        // starts inactive and is remapped to each copy's own child.
        var ring = Add<RingBew>(Obj("Ring", tag: "Ring"));
        Box(ring.gameObject, 2, 0.4f, true);
        ring.ringSpeed = 3;
        ring.ringGo = true;
        ring.smokeTrails = Obj("SmokeTrails", parent: ring.gameObject, active: false);
        Add<hinWeis>(Obj("HinWeis", parent: ring.gameObject));
        manager.ringPrefab = Prefab(ring.gameObject);

        // DrittesLevel gets the same manager that holds the coin and ring templates.
        var level = Add<DrittesLevel>(Obj("DrittesLevel"));
        level.skipIntro = true;
        level.mgmt = manager;

        var g = Obj("Toni", 0, 1, tag: "Toni");
        // Toni's body has gravity scale 0, and its 1 by 1.2 box is a trigger.
        Body(g, 0);
        Box(g, 1, 1.2f, true);
        var toni = Add<SkyDivingToni>(g);
        toni.speed = 4;
        toni.richtungsSpeed = 15;
        toni.spriteRend = Add<SpriteRenderer>(g);
        toni.ToniSprLinks = new Sprite("Toni links");
        toni.ToniSprRechts = new Sprite("Toni rechts");
        Add<MarkierungLvl3>(Obj("Markierung", parent: canvas));
        Punkte(canvas);
        Girl(canvas, 3).Lvl3No1 = "Flieg durch die Ringe!";
    }

    // ---- 06: Toni surfs down the desert ----

    static void Wueste()
    {
        // GameDesign returns the GameDesign object kept from 00 Album, or builds one when this
        // scene is started first.
        var des = GameDesign();
        var canvas = Obj("Canvas");
        var field = Obj("FeldContainer");
        Add<WuesteBewegung>(field);
        // The start ground is a child of the field container, 41 wide, with its top at y 1, 0.5
        // below Toni at 1.5.
        Box(Obj("Start", 0, 0, field, "Boden"), 41, 2);
        var manager = Add<GMLVL5>(Obj("GameManager"));
        manager.FeldContainer = field.transform;
        // Two slope templates follow, each 31.95 wide and tagged "Boden" (see Hang).
        manager.downHill = new[] { Hang("DownHill1"), Hang("DownHill2") };
        manager.downHillFill = Prefab(Obj("DownHillFill"));
        manager.zeit = Label("Zeit", canvas);
        manager.punkteFinal = Label("PunkteFinal", canvas);

        var g = Obj("Toni", 0, 1.5f, tag: "Toni");
        // Toni falls with gravity scale 3. His solid box spans y -0.5 to 0.5. The head trigger,
        // tagged "Toni", is centred at 0.8 and spans 0.6 to 1.0, just above the box.
        Body(g, 3);
        Box(g, 0.8f, 1);
        Add<SpriteRenderer>(g);
        var toni = Add<SandSurferToni>(g);
        toni.sprites = Art("Toni", 3);
        toni.obenPos = Obj("ObenPos", 0, 0.8f, g).transform;
        toni.untenPos = Obj("UntenPos", 0, 0.1f, g).transform;
        toni.kopfTrigger = Obj("KopfTrigger", 0, 0.8f, g, "Toni");
        Box(toni.kopfTrigger, 0.6f, 0.4f, true);
        toni.trAil = Obj("Trail", parent: g);
        toni.gotHitObj = Obj("GotHit", parent: canvas, active: false);
        Add<GotHit>(toni.gotHitObj);
        toni.loseAnim = Obj("MinusPunkte", parent: canvas, active: false);

        var camera = Add<CameraPos>(Obj("Main Camera"));
        camera.SandToni = g;
        camera.Steuerung = Obj("Steuerung", parent: canvas);
        // Ahead of Toni and above the ground there: what it spawns falls onto the ground and rides with it.
        var spawner = Add<Spawner>(Obj("Spawner", 23, 2, camera.gameObject));
        spawner.Kamel = Huerde("Kamel");
        spawner.Kaktus = Huerde("Kaktus");
        // The arch's 2 by 0.2 base is solid and falls with gravity scale 3. The trigger on its top
        // child is centred at 1.225 with height 0.5, so it spans 0.975 to 1.475 above the base.
        var arch = Obj("Felsbogen");
        Body(arch, 3);
        Box(arch, 2, 0.2f);
        Add<Feldbogen>(arch);
        var top = Obj("Bogen", 0, 1.225f, arch);
        Box(top, 1, 0.5f, true);
        Add<Felsbogen>(top);
        spawner.Felsbogen = Prefab(arch);
        spawner.Zieleinfahrt = Obj("Zieleinfahrt");
        Add<WuesteBewegung>(spawner.Zieleinfahrt);
        // Prefab hands back its argument, so spawner.Zieleinfahrt still points at this object,
        // which is now out of the scene.
        Prefab(spawner.Zieleinfahrt);

        // Coins that meet Toni on the ground, one a second from 1.7 s on.
        for (int i = 0; i < 10; i++)
        {
            // x is 14 × (1.7 + 1.278 i) and y is 1.5 - 4.03 (i + 1). For i = 0 the coin sits at
            // (23.8, -2.53). Each later coin is 17.892 further along x and 4.03 lower, up to
            // (184.828, -38.8) for i = 9.
            var coin = Obj("Muenze" + i, 14 * (1.7f + 1.278f * i), 1.5f - 4.03f * (i + 1), tag: "Coin");
            Box(coin, 0.6f, 0.6f);
            Add<MuenzeLvl5>(coin);
        }
        // The sign is placed in the scene like the coins, not made a template.
        var sign = Obj("Schild", 125, -14.37f);
        Box(sign, 1, 1.5f);
        Add<SchildMonotonie>(sign);

        Add<ButtonsLvl4>(Obj("Buttons", parent: canvas)).gameDes = des;
        Punkte(canvas);
        Girl(canvas, 4).Lvl4No1 = "Spring über die Kamele!";
    }

    static GameObject Hang(string name)
    {
        var slope = Obj(name, tag: "Boden");
        Box(slope, 31.95f, 2);
        return Prefab(slope);
    }

    // A camel or cactus that stands on the ground, with a coin above it.
    static GameObject Huerde(string name)
    {
        // The obstacle falls with gravity scale 3 onto whatever ground is below it.
        var g = Obj(name, tag: "Huerde");
        Body(g, 3);
        Box(g, 1.2f, 1);
        Add<Kamel>(g);
        // The coin child sits 1.5 above, the same value given to abStand. Its explosion is a child
        // of the obstacle, not of the coin.
        var coin = Obj("Muenze", 0, 1.5f, g, "Coin");
        Box(coin, 0.6f, 0.6f);
        var m = Add<Lvl4Muenzen>(coin);
        m.parent = g;
        m.abStand = 1.5f;
        m.exPlosion = Obj("Explosion", parent: g, active: false);
        return Prefab(g);
    }
}
