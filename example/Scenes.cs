// The host's part of the scene files: builds each scene the game loads, creating its objects and
// wiring the scripts' fields as the editor would.
using System;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// The scene Host.Start loads.
    /// </summary>
    public const string First = "baslik";

    public static void Register()
    {
        // Clearing first leaves exactly these entries, even if Register runs twice.
        Engine.scenes.Clear();
        // The copy level matters: all the lambdas would otherwise share the loop variable n and,
        // run after the loop, build level 26. With totalLevels 25 this registers level_1 to
        // level_25.
        for (int n = 1; n <= GameManager.totalLevels; n++) { int level = n; Engine.scenes["level_" + n] = () => Level(level); }
        // The loading scene is one LoadLevel script whose txt label reads LOADING..
        Engine.scenes["loading"] = () => Add<LoadLevel>("Loading").txt = Text("LoadingText", "LOADING..");
        Engine.scenes["anasayfa"] = () => Add<anasayfa>("AnaSayfa");
        Engine.scenes["main_menu"] = MainMenu;
        Engine.scenes["main_menu2"] = MainMenu2;
        Engine.scenes["baslik"] = Baslik;
        Engine.scenes["ortala"] = Ortala;
    }

    /// <summary>
    /// Creates a new object, under parent when one is given, carrying one fresh component of type
    /// T.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => new GameObject(name, parent).AddComponent<T>();

    static GUIText Text(string name, string text, GameObject parent = null)
    {
        GUIText label = Add<GUIText>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>
    /// x and y are screen pixels from the bottom left, as HitTest and Host.Centre read them. The
    /// texture takes the button's name so Show prints something readable.
    /// </summary>
    static GUITexture Button(string name, float x, float y, float width, float height, GameObject parent = null)
    {
        GUITexture button = Add<GUITexture>(name, parent);
        button.pixelInset = new Rect(x, y, width, height);
        button.texture = new Texture2D { name = name };
        return button;
    }

    /// <summary>level_N: odd levels are parked alone, even ones need the trailer; 60 s, 3 stars from 40 s left, 2 from 20 s.</summary>
    static void Level(int n)
    {
        // Every control is a child of this object, which LevelManager receives as GUIGameControls.
        GameObject controls = new GameObject("GUIGameControls");
        // At the default 1280 by 720, the pedal, brake, lever, wheel and hitch rectangles do not
        // overlap, so a finger lands on one control only.
        PedalAcelerador pedal = Button("PedalAcelerador", 1140, 20, 120, 160, controls).gameObject.AddComponent<PedalAcelerador>();
        PedalFreno freno = Button("PedalFreno", 1000, 20, 120, 120, controls).gameObject.AddComponent<PedalFreno>();
        PalancaCambios palanca = Button("PalancaCambios", 880, 20, 100, 120, controls).gameObject.AddComponent<PalancaCambios>();
        kontrolmobile volante = Button("Volante", 20, 20, 240, 240, controls).gameObject.AddComponent<kontrolmobile>();
        GUITexture hitchButton = Button("BotonEnganche", 600, 20, 100, 100, controls);
        GUIText timer = Text("TimerLabel", "60");
        GUIText task = Text("GUITask", "");

        Transform cameraTarget = new GameObject("CameraTarget").transform;
        GameObject mainCamera = new GameObject("Main Camera");
        // The camera starts 20 up and 20 back from the origin.
        mainCamera.transform.position = new Vector3(0, 20, -20);
        SmoothFollow follow = mainCamera.AddComponent<SmoothFollow>();
        GameObject overhead = new GameObject("CameraYukari");
        // The overhead camera object starts inactive.
        overhead.SetActive(false);
        // Buttons go by enum value along the top right: izquierda at x 1000, derecha at 1090,
        // benim at 1180.
        foreach (Directions direction in Enum.GetValues<Directions>())
        {
            CameraControl button = Button("Camera_" + direction, 1000 + 90 * (int)direction, 600, 80, 80, controls).gameObject.AddComponent<CameraControl>();
            button.cameraTarget = cameraTarget;
            button.cameramain = mainCamera.transform;
            button.camerayukari = overhead.transform;
            button.direction = direction;
            // Each camera button also gets the wheel's GUITexture.
            button.gui = volante.guiTexture;
        }

        GameObject results = new GameObject("GUIResults");
        // The panel is inactive, so its buttons stay hidden until it is activated.
        results.SetActive(false);
        GUITexture stars = Button("Stars", 440, 420, 400, 120, results);
        GUIText resultLabel = Text("ResultLabel", "", results);
        GameObject next = null;
        foreach (Boton kind in Enum.GetValues<Boton>())
        {
            // menu sits at x 440, repetir at 580, siguiente at 720.
            BotonesResultado button = Button("Boton_" + kind, 440 + 140 * (int)kind, 240, 120, 120, results).gameObject.AddComponent<BotonesResultado>();
            button.tipoBoton = kind;
            button.cameramain = mainCamera.transform;
            // After the loop, next holds the last enum value, siguiente, which becomes
            // GUIButtonNextLevel. A value added after it in Boton would take its place.
            next = button.gameObject;
        }

        GameObject truck = new GameObject("Camion");
        // The Rigidbody lets Engine.Frame move the truck by its velocity, which the speed command
        // sets.
        truck.AddComponent<Rigidbody>();
        truck.AddComponent<AudioSource>();
        truck.AddComponent<Collider>();
        CamionManejo camion = truck.AddComponent<CamionManejo>();
        camion.pano = Add<TextMesh>("Pano", truck);
        camion.CenterOfMass = new GameObject("CenterOfMass", truck).transform;
        // The centre of mass sits half a unit below and 0.3 ahead of the truck's origin.
        camion.CenterOfMass.localPosition = new Vector3(0, -0.5f, 0.3f);
        camion.volante = volante;
        camion.pedalAcelerador = pedal;
        camion.pedalFreno = freno;
        camion.palancaCambios = palanca;
        // The wheels are children, so the rpm command finds them among the scene's objects.
        camion.FrontLeftWheel = Add<WheelCollider>("FrontLeftWheel", truck);
        camion.FrontRightWheel = Add<WheelCollider>("FrontRightWheel", truck);
        camion.backLeftWheel = Add<WheelCollider>("BackLeftWheel", truck);
        camion.backRightWheel = Add<WheelCollider>("BackRightWheel", truck);
        camion.CrashSound = new AudioClip { name = "CrashSound" };
        // Five forward gear ratios, falling from 4 to 1.
        camion.GearRatio = new float[] { 4, 3, 2, 1.5f, 1 };
        camion.GUITask = task;
        follow.target = truck.transform;
        CameraControlyeni mode = new GameObject("CameraMode", controls).AddComponent<CameraControlyeni>();
        mode.cameramain = mainCamera.transform;
        mode.camerayukari = overhead.transform;
        mode.btnTexture = new Texture2D { name = "CameraMode" };
        mode.traktor = truck.transform;

        GameObject trailer = new GameObject("Acoplado");
        // The trailer starts 8 units behind the origin.
        trailer.transform.position = new Vector3(0, 0, -8);
        trailer.AddComponent<Rigidbody>();
        trailer.AddComponent<Collider>();
        ConfigurableJoint joint = trailer.AddComponent<ConfigurableJoint>();
        // Tags are set through the object initializers. The two hitch colliders carry these names,
        // which the trigger and leave commands use.
        new GameObject("EngancheAcoplado", trailer) { tag = "EngancheAcoplado" }.AddComponent<Collider>();
        mode.romork = trailer.transform;
        GameObject hitch = new GameObject("EngancheCamion", truck) { tag = "EngancheCamion" };
        hitch.AddComponent<Collider>();
        EngancheCamion enganche = hitch.AddComponent<EngancheCamion>();
        enganche.guiEnganche = hitchButton;
        enganche.texturaEnganchar = new Texture2D { name = "Enganchar" };
        enganche.texturatDesenganchar = new Texture2D { name = "Desenganchar" };
        enganche.cfgJoint = joint;
        enganche.engancheCamion = truck.GetComponent<Rigidbody>();
        enganche.truckScript = camion;
        // The truck's hitch script also fills the engancheAcopladoScript role; no separate script
        // is put on the trailer.
        enganche.engancheAcopladoScript = enganche;
        enganche.smoothFollow = follow;
        enganche.trak = truck.transform;
        enganche.trail = trailer.transform;
        enganche.GUITask = task;
        BotonEngancharDesenganchar hitchScript = hitchButton.gameObject.AddComponent<BotonEngancharDesenganchar>();
        hitchScript.smoothFollow = follow;
        hitchScript.truckScript = camion;
        hitchScript.engancheAcopladoScript = enganche;

        // Colliders at the origin with no scripts, to name in trigger and collide commands.
        foreach (string name in new[] { "WinPoint", "Ground", "agac", "house", "Wall" }) Add<Collider>(name);
        Barrier barrier = Add<Barrier>("Barrier");
        barrier.barrierTube = Add<Animation>("BarrierTube").gameObject;

        LevelManager manager = Add<LevelManager>("LevelManager");
        manager.GUIGameControls = controls;
        manager.GUIResults = results;
        manager.GUIButtonNextLevel = next;
        manager.camionManejo = camion;
        manager.TimerLabel = timer;
        manager.GUITask = task;
        manager.starsResult = stars;
        manager.resultLabel = resultLabel;
        manager.time = 60;
        manager.timeFor3Stars = 40;
        manager.timeFor2Stars = 20;
        // Even levels need the trailer: level_4 sets romorkgereklimi, level_3 does not.
        manager.romorkgereklimi = n % 2 == 0;
        // The truck and the manager each hold the other.
        camion.levelManager = manager;
    }

    static void MainMenu()
    {
        ekransecimi layout = Add<ekransecimi>("EkranSecimi");
        // buyuk and kucuk are bare objects with no components.
        layout.buyuk = new GameObject("Buyuk");
        layout.kucuk = new GameObject("Kucuk");
        Button("IkinciMenu", 1100, 20, 160, 80).gameObject.AddComponent<ikincimenu>();
    }

    /// <summary>The second menu, with the back button and a first-person character to walk about.</summary>
    static void MainMenu2()
    {
        Button("AnaMenuyaDon", 20, 20, 160, 80).gameObject.AddComponent<anamenuyadon>();
        Add<FPSInputController>("Player");
    }

    /// <summary>The announcement parts: image, download and close buttons, title and loading texts; all but loading hidden.</summary>
    static (GUITexture resim, GUITexture indir, GUITexture kapat, GUIText baslik, GUIText loading) Announcement()
    {
        // The item order follows the return tuple's names. Indir and Kapat share one rectangle, so
        // a press there hits both.
        var parts = (Button("Resim", 0, 0, 400, 300), Button("Indir", 0, 40, 200, 80), Button("Kapat", 0, 40, 200, 80),
            Text("Baslik", ""), Text("Loading", "Loading..."));
        // Loading, the fifth part, is left out and stays active.
        foreach (Component part in new Component[] { parts.Item1, parts.Item2, parts.Item3, parts.Item4 }) part.active = false;
        return parts;
    }

    static void Baslik()
    {
        var (resim, indir, kapat, baslik, loading) = Announcement();
        baslikgetir script = Add<baslikgetir>("Duyuru");
        (script.resim, script.indir, script.kapat, script.baslik, script.loading) = (resim, indir, kapat, baslik, loading);
        // Only this scene gives its script an oyla texture.
        script.oyla = new Texture2D { name = "oyla" };
    }

    static void Ortala()
    {
        var (resim, indir, kapat, baslik, loading) = Announcement();
        // ortala takes the three buttons as their Transforms, while the two labels stay GUIText.
        ortala script = Add<ortala>("Duyuru");
        (script.resim, script.indir, script.kapat, script.baslik, script.loading) = (resim.transform, indir.transform, kapat.transform, baslik, loading);
    }
}
