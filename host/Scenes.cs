// The scenes, built in code as Unity's scene files would hold them: the game's own classes with every public field
// that they read wired, blank clips and textures for the missing art, and Buttons that call the scripts' methods.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Each scene name is paired with a method that creates that scene's objects. Program loads one
    /// of them by name right after this call.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Logo", () => Add<Logo>(Obj("Logo")));
        // Add returns the new component, so its field can be set in the same expression; here
        // Goz_Kapagi's goz gets a separate Eyelid object.
        Engine.AddScene("Splash", () => Add<Goz_Kapagi>(Obj("Splash")).goz = Obj("Eyelid"));
        Engine.AddScene("Menu", Menu);
        Engine.AddScene("Game", Game);
    }

    /// <summary>
    /// The click source comes first because FXDegeri and GameSettings both take it. The options
    /// panel is made before GameSettings receives it.
    /// </summary>
    static void Menu()
    {
        Add<HowToDurum>(Obj("HowToDurum"));
        Add<NeverSleep>(Obj("NeverSleep"));
        AudioSource click = Add<AudioSource>(Obj("Click Sound"));
        click.clip = new AudioClip("Click", 0.2f);
        // FXDegeri sits on the click sound's own object, and its GameMusic field holds that click
        // source.
        Add<FXDegeri>(click.gameObject).GameMusic = click;

        GameObject options = SettingsPanel("Options Panel");
        GameSettings settings = Add<GameSettings>(Obj("GameSettings"));
        settings.OptionsPanel = options;
        settings.ClickAudioSrc = click;
        LanguageMenu language = Add<LanguageMenu>(Obj("LanguageMenu"));
        Urls urls = Add<Urls>(Obj("Urls"));
        Loading();

        // These five Buttons have no parent, and each also gets an Animator below.
        settings.MenuItems = new[]
        {
            Button("Play", () => settings.Play()), Button("HowToPlay", () => settings.HowToPlay()),
            Button("Options", () => settings.Options()), Button("Achievements", () => settings.ShowAchievements()),
            Button("Leaderboard", () => settings.ShowLeaderBoard()),
        };
        foreach (GameObject item in settings.MenuItems) Add<Animator>(item);
        // Passing options as the parent makes these Buttons children of the options panel.
        Button("Save", () => settings.Resume(), options);
        Button("Defaults", () => settings.ClearData(), options);
        Button("NextLanguage", () => language.NextLanguage(), options);
        Button("PreviousLanguage", () => language.PreviousLanguage(), options);
        Button("Facebook", () => urls.Facebook());
        Button("Twitter", () => urls.Twitter());
        Button("Trifles", () => urls.Trifles());
        // Every public Text field of LanguageMenu gets a new Text object named after the field.
        Texts(language);
    }

    /// <summary>
    /// The order of steps matters because later objects take references to earlier ones. The shared
    /// effects and enemy shot come before the player, the player's shield object before Shield,
    /// Language before SpecialStroke reads NotReadyTxt, and the stick before the controller and
    /// Pause take it.
    /// </summary>
    static void Game()
    {
        Add<HowToDurum>(Obj("HowToDurum"));
        Add<Pool>(Obj("Pool"));
        ChangeScale scale = Add<ChangeScale>(Obj("ChangeScale"));
        scale.smallest = 0.8f;
        scale.largest = 1.4f;
        Loading();

        // These two effect prefabs are shared: the enemy shot, the meteor and every robot get the
        // same two.
        Transform boomPlayer = Effect("Boom_Player", 1), shieldEffect = Effect("ShieldEffect", 1);
        // The enemy shot is tagged "Enemy", has a sphere of 0.2 and moves at speed 6.
        Transform enemyShot = Shot("Enemy Shot", "Enemy", 6);
        Enemy_Bullet bullet = enemyShot.GetComponent<Enemy_Bullet>();
        bullet.Boom_Player = boomPlayer;
        bullet.ShieldEffect = shieldEffect;

        // The player, its shot spawn points and the shield around it.
        GameObject player = Obj("Player", "Player", at: new Vector3(0, 0, -5));
        Add<Rigidbody>(player);
        // The ship flies at height 0 and the enemies at 1.7, where their shots also aim down to 0: its sphere reaches both.
        Sphere(player, 1).center = new Vector3(0, 0.85f, 0);
        Player_Controller controller = Add<Player_Controller>(player);
        Player_Weapon weapon = Add<Player_Weapon>(player);
        // The spawn points sit 1.7 up, in front of the ship. TShotSpawn1 and TShotSpawn3 are 0.6
        // to either side and turned -10 and 10 degrees, so three shots fan out. TShotSpawn2
        // matches shotSpawn.
        weapon.shotSpawn = Obj("ShotSpawn", parent: player, at: new Vector3(0, 1.7f, 1.9f)).transform;
        weapon.TShotSpawn1 = Obj("TShotSpawn1", parent: player, at: new Vector3(-0.6f, 1.7f, 1.8f)).transform;
        weapon.TShotSpawn2 = Obj("TShotSpawn2", parent: player, at: new Vector3(0, 1.7f, 1.9f)).transform;
        weapon.TShotSpawn3 = Obj("TShotSpawn3", parent: player, at: new Vector3(0.6f, 1.7f, 1.8f)).transform;
        weapon.TShotSpawn1.localRotation = Quaternion.Euler(0, -10, 0);
        weapon.TShotSpawn3.localRotation = Quaternion.Euler(0, 10, 0);
        // The five player shots are built alike, each tagged "Bullet" with speed 15; only their
        // names differ.
        weapon.DefaultFire_Pref = Shot("Shot", "Bullet", 15);
        weapon.Toxic_Pref = Shot("Toxic Shot", "Bullet", 15);
        weapon.Frost_Pref = Shot("Frost Shot", "Bullet", 15);
        weapon.Lighting_Pref = Shot("Lighting Shot", "Bullet", 15);
        weapon.Water_Pref = Shot("Water Shot", "Bullet", 15);
        weapon.Default_fireRate = weapon.Toxic_fireRate = weapon.Frost_fireRate = weapon.Lighting_fireRate = weapon.Water_fireRate = 0.25f;
        weapon.Double_fireRate = weapon.Triple_fireRate = 0.3f;
        // BoxSettings sits on the player, so touches on the ship's sphere reach its
        // OnTriggerEnter. With these values a timed box lasts 10 seconds, speed changes by plus or
        // minus 3, and a slowed fire rate gets 0.25.
        BoxSettings boxSettings = Add<BoxSettings>(player);
        boxSettings.Duration = 10;
        boxSettings.SpeedChange = 3;
        boxSettings.FireRateChange = 0.25f;
        // Kalkan is a child of the player, centred like the ship's sphere but with radius 1.6
        // instead of 1.
        GameObject kalkan = Obj("Kalkan", "Kalkan", player, new Vector3(0, 0.85f, 0));
        Sphere(kalkan, 1.6f);

        // Blank runs before the hand-set fields. It fills only null AudioClip and Texture fields,
        // so it does not touch the objects given below.
        Shield shield = Blank(Add<Shield>(Obj("Shield")));
        shield.KalkanCan = 3;
        shield.Timer = 5;
        shield.Kalkan = kalkan;
        shield.SureText = Text("SureText");
        shield.imgBtn = Image("Shield Button Image");
        shield.Kalkanbirinci = Image("Kalkanbirinci");
        shield.Kalkanikinci = Image("Kalkanikinci");
        // The Shield button's object is kept because the tutorial takes it as KalkanI.
        GameObject shieldButton = Button("Shield", () => shield.Active());

        Language language = Add<Language>(Obj("Language"));
        Texts(language);
        SpecialStroke special = Blank(Add<SpecialStroke>(Obj("SpecialStroke")));
        // SpecialTxt gets the very Text object made for Language's NotReadyTxt, so both scripts
        // write to one text.
        special.SpecialTxt = language.NotReadyTxt;
        special.SpecialRaw = Image("SpecialRaw");
        Add<SkillAnimation>(special.SpecialRaw.gameObject).TurnSpeed = 9;
        special.ReadySpecialRaw = Image("ReadySpecialRaw");
        Add<Animator>(special.ReadySpecialRaw.gameObject);
        special.Strokebirinci = Image("Strokebirinci");
        special.Strokeikinci = Image("Strokeikinci");
        special.BigBang = Effect("BigBang", 2);
        GameObject specialButton = Button("Special", () => special.SpecialStrokes());

        // The stick's position (150, 150) and radius 100 are what the "stick" command offsets
        // from; Pause gets the same object.
        GameObject stick = Obj("Joystick", at: new Vector3(150, 150, 0));
        Add<Joystick>(stick).radius = 100;
        controller.Joystick = stick.GetComponent<Joystick>();
        controller.star1 = Add<CanvasGroup>(Obj("Star1"));
        controller.star2 = Add<CanvasGroup>(Obj("Star2"));
        controller.star3 = Add<CanvasGroup>(Obj("Star3"));

        // Death's panels come before the pause menu's, so at game over "click Again" finds Death's Again first.
        Death death = Add<Death>(Obj("Death"));
        death.ReklamHak = 1;
        // Panel moves the Text objects that Texts made for Language under a hidden panel, so they
        // appear only when Death activates it.
        death.VideoPanel = Panel("Video Panel", language.infoVideoTxt, language.ReklamHakTxt, language.VideoLivesBtn, language.VideoCancelBtn);
        death.DeathPanel = Panel("Game Over Panel", language.GameOverMenuTxt, language.StatisticsTxt, language.MeteorTxt,
            language.RobotTxt, language.BossTxt, language.YourScoreTxt, language.HighScoreTxt);
        Button("+1 Life", () => death.VideoLives(), death.VideoPanel);
        Button("Cancel", () => death.Cancel(), death.VideoPanel);
        Button("Again", () => death.Again(), death.DeathPanel);
        Button("Menu", () => death.Menu(), death.DeathPanel);

        GameObject panel = SettingsPanel("Pause Menu Panel");
        Pause pause = Add<Pause>(Obj("Pause"));
        pause.pauseMenuPanel = panel;
        pause.joystick = stick;
        // The Pause button's object also gets a CanvasGroup, which becomes PauseResmi.
        pause.PauseResmi = Add<CanvasGroup>(Button("Pause", () => pause.GamePause()));
        Button("Resume", () => pause.Resume(), panel);
        Button("Again", () => pause.Again(), panel);
        Button("Quit", () => pause.quit(), panel);
        Button("Defaults", () => pause.ClearData(), panel);

        // Sesler is blanked first; GameMusic is an AudioSource, not a clip, so it is set by hand.
        Sesler sesler = Blank(Add<Sesler>(Obj("Sesler")));
        sesler.GameMusic = Add<AudioSource>(Obj("Game Music"));
        sesler.GameMusic.loop = true;

        HowToPlay tutorial = Add<HowToPlay>(Obj("HowToPlay"));
        tutorial.WaveText = Text("WaveText");
        tutorial.KalkanI = shieldButton;
        tutorial.KalkanII = shield.Kalkanbirinci.gameObject;
        tutorial.KalkanIII = shield.Kalkanikinci.gameObject;
        tutorial.SpecialAttackI = specialButton;
        tutorial.SpecialAttackII = special.Strokebirinci.gameObject;
        tutorial.SpecialAttackIII = special.Strokeikinci.gameObject;
        tutorial.SpecialAttackIV = special.SpecialRaw.gameObject;
        Add<TriflesAchievements>(Obj("TriflesAchievements"));

        // The enemies come last and get the shared player effects and the enemy shot prefab.
        Enemies(boomPlayer, shieldEffect, enemyShot);
    }

    // Meteors and robots. A robot's path is an animation clip in the game; here a glide stands in for it: Robot5's from
    // WayGiris to WayCikis, every other robot's turning back at the edges of the play area (Glide).
    static void Enemies(Transform boomPlayer, Transform shieldEffect, Transform enemyShot)
    {
        Game_Controller game = Add<Game_Controller>(Obj("Game_Controller"));
        game.istenenNesneSayisi = 1;
        // The meteor prefab has a 0.6 sphere, a Rigidbody and Forward; Game_Controller's Meteorlar
        // lists it as the only meteor.
        GameObject meteor = Prefab("Meteor", "Enemy", 0.6f);
        Add<Rigidbody>(meteor);
        Add<Forward>(meteor);
        Enemy_Meteor enemyMeteor = Add<Enemy_Meteor>(meteor);
        enemyMeteor.Boom_Meteor = Effect("Boom_Meteor", 1);
        enemyMeteor.Boom_Player = boomPlayer;
        enemyMeteor.ShieldEffect = shieldEffect;
        Boxes(enemyMeteor);
        game.Meteorlar = new[] { meteor.transform };

        Transform boomEnemy = Effect("Boom_Enemy", 1);
        // Each robot is an inactive prefab named and tagged tag, with a 0.8 sphere, a starting
        // velocity of glide, and a ShotSpawn child turned eyesYaw degrees about the vertical axis.
        Transform Robot(string tag, Vector3 glide, float eyesYaw)
        {
            GameObject robot = Prefab(tag, tag, 0.8f);
            Add<Rigidbody>(robot).velocity = glide;
            Enemy enemy = Add<Enemy>(robot);
            enemy.Boom_Enemy = boomEnemy;
            enemy.Boom_Player = boomPlayer;
            enemy.ShieldEffect = shieldEffect;
            Transform spawn = Obj("ShotSpawn", parent: robot).transform;
            spawn.localRotation = Quaternion.Euler(0, eyesYaw, 0);
            // Only Robot5SOL and Robot5SAG start with "Robot5". They get the vision-cone weapon,
            // and their eyes are turned like their ShotSpawn. Every other robot gets Glide and a
            // Weapon_Controller that starts after 1 second, with fireRate 2.
            if (tag.StartsWith("Robot5"))
            {
                WeaponFieldOfView view = Add<WeaponFieldOfView>(robot);
                view.fireRate = 1.5f;
                // Both shot kinds of WeaponFieldOfView use the same enemy shot prefab.
                view.shotTers = view.shotNormal = enemyShot;
                view.ShotSpawn = spawn;
                GameObject eyes = Obj("Eyes", parent: robot);
                eyes.transform.localRotation = Quaternion.Euler(0, eyesYaw, 0);
                Add<FOV2DEyes>(eyes);
                Add<FOV2DVisionCone>(eyes);
            }
            else
            {
                // Glide reverses a velocity part that heads outward past the play area's edge. For
                // example, Robot1SOL moving +1.2 in x beyond x = 7 turns to -1.2.
                Add<Glide>(robot);
                Weapon_Controller gun = Add<Weapon_Controller>(robot);
                gun.shot = enemyShot;
                gun.shotSpawn = spawn;
                gun.delay = 1;
                gun.fireRate = 2;
            }
            return robot.transform;
        }
        game.Robot1SOL = Robot("Robot1SOL", new Vector3(1.2f, 0, 0), 90);
        game.Robot1SAG = Robot("Robot1SAG", new Vector3(-1.2f, 0, 0), 90);
        game.Robot2SOL = Robot("Robot2SOL", new Vector3(-0.5f, 0, -1.5f), 0);
        game.Robot2SAG = Robot("Robot2SAG", new Vector3(0.5f, 0, -1.5f), 0);
        game.Robot9GoDown = Robot("Robot9DOWN", new Vector3(0, 0, -1.5f), 90);
        game.Robot9TurnTop = Robot("Robot9TOP", new Vector3(0.5f, 0, -1.5f), 10);
        game.Robot5SOL = Robot("Robot5SOL", new Vector3(4, 0, -3), 90);
        game.Robot5SAG = Robot("Robot5SAG", new Vector3(-4, 0, -3), -90);
        // The eight named fields and Robotlar refer to the same eight prefab transforms.
        game.Robotlar = new[] { game.Robot1SOL, game.Robot1SAG, game.Robot2SOL, game.Robot2SAG, game.Robot9GoDown, game.Robot9TurnTop, game.Robot5SOL, game.Robot5SAG };
        // Where each Robot5 path comes into view and where it leaves.
        Sphere(Obj("WayGiris SOL", "WayGiris", at: new Vector3(-7, 1.7f, 6.5f)), 1);
        Sphere(Obj("WayCikis SOL", "WayCikis", at: new Vector3(9, 1.7f, -5.5f)), 1);
        Sphere(Obj("WayGiris SAG", "WayGiris", at: new Vector3(7, 1.7f, 6.5f)), 1);
        Sphere(Obj("WayCikis SAG", "WayCikis", at: new Vector3(-9, 1.7f, -5.5f)), 1);
    }

    // Power-ups fall for the ship to take or dodge; a good box, shot open, drops one of the good ones.
    static void Boxes(Enemy_Meteor meteor)
    {
        // Each box prefab is named and tagged by the same string, with a 0.5 sphere, MoveDown_Box,
        // and a Time_Destroy of 12 seconds. Those tags must match BoxSettings' cases letter for
        // letter.
        Transform Falling(string tag)
        {
            GameObject g = Prefab(tag, tag, 0.5f);
            Add<MoveDown_Box>(g);
            Add<Time_Destroy>(g).DestroyTime = 12;
            return g.transform;
        }
        Transform box = Falling("BOX");
        // "BOX" carries GoodBox_Spawn, whose GoodFeatures are the eleven good box prefabs. The
        // meteor's GoodBox holds only "BOX", while its BadBox holds the eight bad box prefabs
        // directly.
        GoodBox_Spawn spawn = Add<GoodBox_Spawn>(box.gameObject);
        spawn.BoxDestroyEffect = Effect("BoxDestroyEffect", 1);
        spawn.GoodFeatures = new[] { "BoxHeal", "BoxShield", "BoxInvisible", "BoxSpeed", "BoxTripleCapraz", "BoxTriple",
            "BoxDoubleFire", "BoxToxic", "BoxWater", "BoxFrost", "BoxLighting" }.Select(Falling).ToArray();
        meteor.GoodBox = new[] { box };
        meteor.BadBox = new[] { "BoxBoss", "BoxHızDüsürme", "BoxNoShield", "BoxBoomMeteor", "BoxMeteorSpeed", "BoxSönükAtes",
            "BoxNoTeleport", "BoxAtesAzaltma" }.Select(Falling).ToArray();
    }

    /// <summary>
    /// With no parent the object stays at the root, and localPosition is then its world position;
    /// at defaults to the origin.
    /// </summary>
    static GameObject Obj(string name, string tag = "Untagged", GameObject parent = null, Vector3 at = default)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.parent = parent?.transform;
        g.transform.localPosition = at;
        return g;
    }

    static T Add<T>(GameObject g) where T : Component, new() => g.AddComponent<T>();

    static SphereCollider Sphere(GameObject g, float radius)
    {
        SphereCollider c = Add<SphereCollider>(g);
        c.radius = radius;
        return c;
    }

    /// <summary>An inactive object that Pool.Spawn copies.</summary>
    static GameObject Prefab(string name, string tag, float radius)
    {
        GameObject g = Obj(name, tag);
        // A radius of 0 gives no collider, as Effect uses for its effects.
        if (radius > 0) Sphere(g, radius);
        // The prefab starts inactive, so only the copies that Pool.Spawn makes are active.
        g.SetActive(false);
        return g;
    }

    static Transform Effect(string name, float seconds)
    {
        GameObject g = Prefab(name, "Untagged", 0);
        // Time_Destroy's DestroyTime is the effect's lifetime in seconds, here 1 or 2.
        Add<Time_Destroy>(g).DestroyTime = seconds;
        return g.transform;
    }

    static Transform Shot(string name, string tag, float speed)
    {
        // The tag passed in, "Bullet" or "Enemy", is the only thing that sets player shots apart
        // from enemy ones; both move by Enemy_Bullet at the given speed.
        GameObject g = Prefab(name, tag, 0.2f);
        Add<Rigidbody>(g);
        Add<Enemy_Bullet>(g).BulletSpeed = speed;
        return g.transform;
    }

    static Text Text(string name) => Add<Text>(Obj(name));

    static RawImage Image(string name) => Add<RawImage>(Obj(name));

    static GameObject Button(string name, UnityAction onClick, GameObject parent = null)
    {
        GameObject g = Obj(name, parent: parent);
        // The GameObject is returned, not the Button, so callers can parent things to it or add
        // components.
        Add<Button>(g).onClick.AddListener(onClick);
        return g;
    }

    /// <summary>A hidden panel holding the given texts.</summary>
    static GameObject Panel(string name, params Text[] texts)
    {
        GameObject g = Obj(name);
        // The texts were made elsewhere and are re-parented here, so hiding the panel hides them
        // too.
        foreach (Text t in texts) t.transform.parent = g.transform;
        g.SetActive(false);
        return g;
    }

    /// <summary>A sliding panel with the three settings sliders that GameSettings and Pause find by name.</summary>
    static GameObject SettingsPanel(string name)
    {
        GameObject panel = Obj(name);
        Add<Animator>(panel);
        // The "slider" command also finds these by name with GameObject.Find, so the names must
        // stay exactly as written.
        foreach (string slider in new[] { "Ses Ayarı", "SoundFX Ayarı", "Joystick Ayarı" }) Add<Slider>(Obj(slider, parent: panel));
        return panel;
    }

    static void Loading()
    {
        LoadingScene loading = Add<LoadingScene>(Obj("LoadingScene"));
        loading.BackGround = Obj("Loading Background");
        loading.StarEffect = Obj("Star Effect");
        loading.PercentTxt = Text("PercentTxt");
    }

    /// <summary>Gives every public Text field a Text object of the field's name.</summary>
    static void Texts(Component c)
    {
        // GetFields with no flags returns public fields, static ones included; only fields typed
        // Text are set.
        foreach (FieldInfo f in c.GetType().GetFields())
            if (f.FieldType == typeof(Text)) f.SetValue(c, Text(f.Name));
    }

    /// <summary>Missing art: every empty public clip and texture field gets a blank one named after the field.</summary>
    static T Blank<T>(T c) where T : Component
    {
        // Only null fields are filled: each AudioClip gets a 0.5-second clip and each Texture a
        // texture, both named after the field.
        foreach (FieldInfo f in c.GetType().GetFields())
            if (f.GetValue(c) == null && f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name, 0.5f));
            else if (f.GetValue(c) == null && f.FieldType == typeof(Texture)) f.SetValue(c, new Texture(f.Name));
        return c;
    }
}
