// Stand-in for the Unity player: the prefabs that Resources serves (blank placeholder art) and the scenes Start, Tutorial and Main.
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Assets
{
    /// <summary>
    /// Each entry names a prefab registered below through Machine and gives its level requirement.
    /// Index i places button i at x = -5.4 + 0.6 * i in BuildMain, so the 19 entries run from -5.4
    /// to 5.4 (i = 18 gives 5.4).
    /// </summary>
    static readonly (string machine, int level)[] Shop =
    {
        ("BasicSmelter", 0), ("Roller", 0), ("MultiRoller", 1), ("Funnel", 1), ("BasicSorter", 2), ("BasicHopper", 3),
        ("HydroPress", 5), ("GoldToaster", 8), ("DirtGrinder", 10), ("GreyToaster", 12), ("UniToaster", 15), ("BronzeSmelter", 20),
        ("GoldPackager", 25), ("Dispenser", 30), ("BronzePackager", 35), ("LoadingBayB", 40), ("Squisher", 50), ("Mesher", 60), ("Assembler", 75)
    };

    /// <summary>
    /// Makes Register run only once, so a second call adds no resources or scenes twice.
    /// </summary>
    static bool registered;

    public static void Register()
    {
        if (registered)
        {
            return;
        }
        registered = true;
        Resources.Add("Locked Icon", new Sprite { name = "Locked Icon" });
        Resources.Add("ResourcePop", new Sprite { name = "ResourcePop" });
        Resources.Add("Music/Factory Floor", new AudioClip { name = "Factory Floor", length = 60 });
        Resources.Add("Music/Night Shift", new AudioClip { name = "Night Shift", length = 90 });

        Resource<DirtNuggetClass>("nugget_dirt");
        Resource<SteelNuggetClass>("nugget_steel");
        Resource<GoldNuggetClass>("nugget_gold");
        Resource<BronzeNuggetClass>("nugget_bronze");
        Resource<SteelIngotClass>("ingot_steel");
        Resource<GoldIngotClass>("ingot_gold");
        Resource<BronzeIngotClass>("ingot_Bronze");
        Resource<SteelPlateClass>("plate_steel");
        Resource<GoldPlateClass>("plate_gold");
        Resource<BronzePlateClass>("plate_bronze");
        Resource<CondSteelClass>("conductor_steel");
        Resource<CondGoldClass>("conductor_gold");
        Resource<CondBronzeClass>("conductor_bronze");
        Resource<GoldPackageClass>("package_Gold");
        Resource<BronzePackageClass>("package_Bronze");
        Resource<BlobUnkownClass>("blob_unknown");
        // These three prefabs carry only the base resource class.
        Resource<BaseResouceClass>("super_steel");
        Resource<BaseResouceClass>("super_gold");
        Resource<BaseResouceClass>("super_bronze");

        // Machines take the tag Machine, which GameManager rotates on tap in options mode. Hopper,
        // sorter and dispenser take AllowOptions, which opens their options panel instead.
        Machine<RollerClass>("Roller");
        // The multi-roller alone also gets an AreaEffector2D.
        Machine<MuitiRoller>("MultiRoller").gameObject.AddComponent<AreaEffector2D>();
        Machine<FunnelBaseClass>("Funnel");
        Machine<BasicHopper>("BasicHopper", "AllowOptions");
        Machine<BasicSorter>("BasicSorter", "AllowOptions");
        Machine<GreyToaster>("GreyToaster");
        Machine<GoldToaster>("GoldToaster");
        Machine<UniToaster>("UniToaster");
        BasicSmelter smelter = Machine<BasicSmelter>("BasicSmelter");
        // Resources.Load finds these inputs by the names registered above, so these lines must
        // stay after the Resource calls.
        smelter.obj_input = Resources.Load<GameObject>("ingot_steel");
        smelter.obj_input2 = Resources.Load<GameObject>("nugget_dirt");
        smelter.obj_out = Resources.Load<GameObject>("ingot_gold");
        Machine<HydroPressClass>("HydroPress");
        Machine<DirtGrinderClass>("DirtGrinder");
        Machine<BronzeSmelterClass>("BronzeSmelter");
        Machine<GoldPackagerClass>("GoldPackager");
        Machine<BronzePackagerClass>("BronzePackager");
        Machine<DispenserMachineClass>("Dispenser", "AllowOptions");
        Machine<SquisherClass>("Squisher");
        Machine<MesherClass>("Mesher");
        Machine<AssemblerClass>("Assembler");
        Machine<SecondInput>("LoadingBayB");

        // The builders are only handed over here; none of them runs during Register.
        SceneManager.AddScene("Start", BuildStart);
        SceneManager.AddScene("Tutorial", BuildTutorial);
        SceneManager.AddScene("Main", BuildMain);
    }

    /// <summary>
    /// Shared base of every prefab: a named, tagged object holding T and a SpriteRenderer whose
    /// placeholder sprite has the prefab's name.
    /// </summary>
    static GameObject Prefab<T>(string name, string tag) where T : Component, new()
    {
        GameObject prefab = New(name);
        prefab.tag = tag;
        prefab.AddComponent<T>();
        prefab.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
        return prefab;
    }

    /// <summary>
    /// Resources are untagged and get a Rigidbody2D and a Collider2D that is not a trigger.
    /// Commands.Show lists them by their BaseResouceClass component.
    /// </summary>
    static void Resource<T>(string name) where T : BaseResouceClass, new()
    {
        GameObject prefab = Prefab<T>(name, "Untagged");
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<Collider2D>();
        Resources.Add(name, prefab);
    }

    /// <summary>
    /// Machines get an Animator, an AudioSource and a trigger collider. The T component is returned
    /// so callers can fill its fields (the smelter) or add more parts (the multi-roller).
    /// </summary>
    static T Machine<T>(string name, string tag = "Machine") where T : MonoBehaviour, new()
    {
        GameObject prefab = Prefab<T>(name, tag);
        prefab.AddComponent<Animator>();
        prefab.AddComponent<AudioSource>();
        prefab.AddComponent<Collider2D>().isTrigger = true;
        Resources.Add(name, prefab);
        return prefab.GetComponent<T>();
    }

    /// <summary>
    /// Every object starts at z = 1 unless moved; BuildMain moves only the camera to -10. A null
    /// parent leaves the object at the root.
    /// </summary>
    static GameObject New(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent?.transform;
        gameObject.transform.position = new Vector3(x, y, 1);
        return gameObject;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = New(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// With a null action no listener is added, so callers can attach their own, as the save and
    /// load slots do.
    /// </summary>
    static Button Button(string name, GameObject parent, UnityAction action)
    {
        GameObject gameObject = New(name, parent);
        gameObject.AddComponent<Image>();
        gameObject.AddComponent<AudioSource>();
        Button button = gameObject.AddComponent<Button>();
        if (action != null)
        {
            button.onClick.AddListener(action);
        }
        return button;
    }

    /// <summary>
    /// A canvas built with shown false hides all of its descendants from Commands.Target, because
    /// Commands.Shown stops at any disabled Canvas above an object.
    /// </summary>
    static GameObject Canvas(string name, bool shown)
    {
        GameObject gameObject = New(name);
        gameObject.AddComponent<Canvas>().enabled = shown;
        return gameObject;
    }

    /// <summary>
    /// Builds a panel named name + "Options" with a Canvas and T. Through reflection, every public
    /// Toggle field of T gets a new child named name + field name holding a Toggle. Fields of other
    /// types keep their defaults. For "Sorter" this gives the SorterOptions panel that
    /// GameManager.ModifyMachine looks up.
    /// </summary>
    static T Toggles<T>(string name, GameObject parent) where T : MonoBehaviour, new()
    {
        GameObject panel = New(name + "Options", parent);
        panel.AddComponent<Canvas>();
        T options = panel.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(Toggle))
            {
                field.SetValue(options, New(name + field.Name, panel).AddComponent<Toggle>());
            }
        }
        return options;
    }

    static void BuildStart()
    {
        // The start menu's parts sit at the root under no canvas, so Commands can always reach
        // them.
        StartMenu menu = New("StartMenu").AddComponent<StartMenu>();
        Label("TitleText", null, "Factory");
        Button("NewGameButton", null, menu.StartNew);
        Button("ContinueButton", null, menu.Continue);
        Button("LoadButton", null, menu.Load);
        Button("SandboxButton", null, menu.SandBoxStart);
    }

    static void BuildTutorial()
    {
        LoadNextScene tutorial = New("Tutorial").AddComponent<LoadNextScene>();
        // The label is a child of the skip button, so both share the button's visibility.
        Label("SkipText", Button("SkipButton", null, tutorial.SkipTutorial).gameObject, "Skip");
    }

    static void BuildMain()
    {
        GameObject camera = New("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 3.5f;
        camera.AddComponent<CameraScript>();
        New("EventSystem").AddComponent<GameManager>();
        New("UI").AddComponent<AudioSource>();

        GameObject bar = New("StatusBar");
        bar.AddComponent<StatusBar>();
        foreach (string text in new[] { "PlayerLevelText", "CashText", "ElectricCostText", "BurnRateText", "EfficiencyText", "CashUpdate", "HEScoreMultiText" })
        {
            Label(text, bar);
        }
        foreach (string image in new[] { "LevelNotifImage", "CashNotificationPannel", "HENotificationPannel" })
        {
            New(image, bar).AddComponent<Image>();
        }
        // Find returns the status bar's image created just above, because it is active and the
        // first object with that name.
        GameObject.Find("LevelNotifImage").AddComponent<AudioSource>();

        // The shop's canvas is shown from the start, unlike the options, game options, info and
        // settings canvases built below.
        GameObject shop = New("MachineShop", Canvas("MachineShopCanvas", true));
        shop.AddComponent<AudioSource>();
        shop.AddComponent<ScrollRect>();
        GameObject content = New("ShopContent", shop);
        content.AddComponent<LevelUpdateStoreCheck>();
        for (int i = 0; i < Shop.Length; i++)
        {
            // With the camera above, button 0 at (-5.4, -3) lands near screen (127, 77), and
            // button 18 at (5.4, -3) near (1793, 77).
            GameObject item = New(Shop[i].machine + "Button", content, -5.4f + 0.6f * i, -3f);
            item.AddComponent<Image>().sprite = new Sprite { name = Shop[i].machine + "Button" };
            Label(Shop[i].machine + "Price", item);
            // LoadingBayB is bought through LoadingBayBuyScript. Every other entry is dragged out
            // through MachineShopDrag. Both get the prefab and the level requirement.
            if (Shop[i].machine == "LoadingBayB")
            {
                LoadingBayBuyScript bay = item.AddComponent<LoadingBayBuyScript>();
                bay.machineToSpawn = Resources.Load<GameObject>(Shop[i].machine);
                bay.LevelRequirement = Shop[i].level;
            }
            else
            {
                MachineShopDrag drag = item.AddComponent<MachineShopDrag>();
                drag.machineToSpawn = Resources.Load<GameObject>(Shop[i].machine);
                drag.LevelRequirement = Shop[i].level;
            }
        }

        GameObject options = Canvas("MachineOptionsCanvas", false);
        // Panel names SorterOptions, HopperOptions and DispenserOptions must match the names
        // GameManager.ModifyMachine finds.
        MachineOptions sorter = Toggles<MachineOptions>("Sorter", options);
        Button("SorterOK", sorter.gameObject, sorter.ChangeSettings);
        // The hopper panel is built by hand because its settings are a slider, sprites and a flip
        // button rather than Toggle fields.
        GameObject hopperPanel = New("HopperOptions", options);
        hopperPanel.AddComponent<Canvas>();
        HopperMachineOptions hopper = hopperPanel.AddComponent<HopperMachineOptions>();
        hopper.machineRateSet = New("HopperRate", hopperPanel).AddComponent<Slider>();
        HopperSettingText rateText = Label("HopperRateText", hopperPanel).gameObject.AddComponent<HopperSettingText>();
        // The listener ignores the new value and hands the whole slider to the text script.
        hopper.machineRateSet.onValueChanged.AddListener(value => rateText.SetHopperSettingsText(hopper.machineRateSet));
        hopper.hopperTop = new Sprite { name = "HopperTop" };
        hopper.hopperBottom = new Sprite { name = "HopperBottom" };
        hopper.upDownToggleButton = Button("HopperFlip", hopperPanel, hopper.onButtonPress);
        Button("HopperOK", hopperPanel, hopper.ChangeSettings);
        DispenserMachineOptions dispenser = Toggles<DispenserMachineOptions>("Dispenser", options);
        Button("DispenserOK", dispenser.gameObject, dispenser.ChangeSettings);

        GameObject gameOptions = Canvas("GameOptionsCanvas", false);
        foreach (int slot in new[] { 1, 2, 3 })
        {
            // Buttons start without a listener so each can be given a lambda over its own slot.
            Button save = Button("SaveSlot" + slot, gameOptions, null);
            SaveGameScript saver = save.gameObject.AddComponent<SaveGameScript>();
            // The foreach variable is fresh on each pass, so the three save buttons pass 1, 2 and
            // 3, not the last slot.
            save.onClick.AddListener(() => saver.SaveGame(slot));
            Button load = Button("LoadSlot" + slot, gameOptions, null);
            LoadGameScript loader = load.gameObject.AddComponent<LoadGameScript>();
            load.onClick.AddListener(() => loader.LoadGame(slot));
        }
        GameObject info = Canvas("MachineInfoCanvas", false);
        foreach (string text in new[] { "Name", "Description", "ProductionRate", "ElectricUse" })
        {
            Label(text, info);
        }
        Canvas("Settings", false);

        // The action button gets no click listener here; only its three sprites are set.
        ChangeActionButton action = Button("ActionButton", null, null).gameObject.AddComponent<ChangeActionButton>();
        action.move = new Sprite { name = "Move" };
        action.rotate = new Sprite { name = "Rotate" };
        action.save = new Sprite { name = "Save" };

        GameObject music = New("MusicBox");
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicBoxScript>();

        // The loading bay and sale point sit at x = -8 and 8, fixed in the scene rather than
        // bought from the shop.
        GameObject bayA = New("LoadingBayA", null, -8, 0);
        bayA.AddComponent<FirstInput>();
        bayA.AddComponent<Animator>();
        bayA.AddComponent<AudioSource>();
        bayA.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "LoadingBayA" };
        New("inputLocked", null, -8, 4);
        GameObject sale = New("SalePoint", null, 8, 0);
        sale.AddComponent<SalePoint>();
        sale.AddComponent<Animator>();
        sale.AddComponent<AudioSource>();
        sale.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "SalePoint" };
        // Unlike a machine's collider, the sale point's collider is not a trigger.
        sale.AddComponent<Collider2D>();
    }
}
