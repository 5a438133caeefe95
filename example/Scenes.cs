// The game's scenes, built in code in place of Unity's scene files: each builder makes the objects and
// wires their fields and buttons as the inspector would. Art is a blank placeholder, an empty GameObject
// with the right name.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The build list, in build order.
    /// </summary>
    public static void Register()
    {
        if (Engine.scenes.Count == 0)
        {
            Engine.scenes.Add(("Splash", Splash));
            Engine.scenes.Add(("MainMenu", MainMenu));
            Engine.scenes.Add(("Cutscene", Cutscene));
            Engine.scenes.Add(("gameplay", Gameplay));
        }
    }

    static void Splash()
    {
        Make("SplashScreen").AddComponent<SplashScreen>();
        GameObject ads = Make("Ads");
        ads.AddComponent<AdManagerNew>();
        ads.AddComponent<fbadManager>();
        ads.AddComponent<InterstitialAdTest>();
        ads.AddComponent<AdViewTest>();
    }

    static void MainMenu()
    {
        MainMenuController menu = Make("MainMenuController").AddComponent<MainMenuController>();
        GameObject main = menu.mainMenuPanel = Panel("mainMenuPanel", true, menu.MainMenuButtonClick, "play", "exit", "rate", "more", "soundon", "soundoff");
        menu.soundOn = new[] { main.transform.Find("soundon").gameObject, main.transform.Find("soundoff").gameObject };
        Button("adtest", main, b => b.GetComponent<AdTest>().unityadshow()).AddComponent<AdTest>();

        menu.levelSelectionPanel = Panel("levelSelectionPanel", false, menu.levelSelectionButtonClick, "back");
        menu.levelsButtonsGameObject = Make("levelsButtons", menu.levelSelectionPanel);
        for (int i = 1; i <= 20; i++)
        {
            GameObject level = Button(i.ToString(), menu.levelsButtonsGameObject, menu.levelPlayButtonClick);
            level.GetComponent<Button>().interactable = false;
            Make("lock", level);
        }

        GameObject vehicles = menu.vehicleSelectionPanel = Panel("vehicleSelectionPanel", false, menu.vehicleSelectionButtonClick, "back", "rewardcash", "next", "previous");
        Button("garage", main, b =>
        {
            main.SetActive(false);
            vehicles.SetActive(true);
            menu.ShowVehicleProperites();
        });
        menu.vehicleProperties = new[] { Make("vehicle1", vehicles), Make("vehicle2", vehicles), Make("vehicle3", vehicles) };
        menu.prices = new[] { 0, 300, 600 };
        menu.playButtonGO = Button("play", vehicles, menu.vehicleSelectionButtonClick, false);
        menu.UnlockButtonGO = Button("Lock", vehicles, menu.vehicleSelectionButtonClick, false);
        menu.priceBGGO = Make("priceBG", vehicles, false);
        menu.priceText = Make("price", menu.priceBGGO).AddComponent<Text>();
        menu.vehicleLock = Make("vehicleLock", vehicles);
        menu.notEnoughCashText = Make("notEnoughCash", vehicles, false);
        menu.notEnoughCashText.AddComponent<Text>();
        menu.cashText = Make("cash", vehicles).AddComponent<Text>();

        menu.modeSelection = Panel("modeSelection", false, menu.modeSelectionButtonClick, "careerMode", "freemode", "back");
        menu.loadingPanel = Make("loadingPanel", null, false);
        menu.tutorialsImages = new[] { Make("tutorial1", null, false), Make("tutorial2", null, false) };
        menu.vehiclesGO = Make("vehicles");
        menu.levelSelectionFree = Make("levelSelectionFree", null, false);
    }

    /// <summary>
    /// Level 1's ticket counter.
    /// </summary>
    static void Cutscene()
    {
        GameObject counter = Make("TicketLogic");
        counter.AddComponent<AudioSource>();
        TicketLogic ticket = counter.AddComponent<TicketLogic>();
        GameObject panel = ticket.ticketPanel = Make("ticketPanel", null, false);
        ticket.tickets = Enumerable.Range(1, 10).Select(i => Make("ticketImage" + i, panel, false)).ToArray();
        ticket.purchaseButton = Button("purchase", panel, b => ticket.Purchase());
        ticket.purchasePanel = Make("purchasePanel", panel, false);
        Button("buy", ticket.purchasePanel, b => ticket.TicketPurchased());
        ticket.startPanel = Make("startPanel", panel);
        Button("pakistan", ticket.startPanel, b => ticket.TripToPakistan());
        Button("india", ticket.startPanel, b => ticket.TripToIndia());
        ticket.pakistanPanel = Make("pakistanPanel", panel, false);
        ticket.IndiaPanel = Make("IndiaPanel", panel, false);
        for (int i = 1; i <= 10; i++)
        {
            int number = i;
            Button("ticket" + i, i <= 5 ? ticket.pakistanPanel : ticket.IndiaPanel, b => ticket.TicketSelect(number));
        }
        Button("back", ticket.pakistanPanel, b => ticket.backPanel());
        Button("back", ticket.IndiaPanel, b => ticket.backPanel());
        Button("close", panel, b => ticket.ClosePanel());
        ticket.objectivePanel = Make("objectivePanel", null, false);
        Button("ok", ticket.objectivePanel, b => ticket.ObjectivePanelBtnOK());
        Button("pause", null, b => ticket.Pause());
        ticket.PausePanel = Make("PausePanel", null, false);
        Button("resume", ticket.PausePanel, b => ticket.Resume());
        Button("restart", ticket.PausePanel, b => ticket.Restart());
        ticket.arrow = Make("arrow");
        ticket.environment = Make("environment");
        Engine.Prefab(ticket.environment);
        ticket.loading = Make("loading", null, false);
        ticket.voices = new[] { Clip("voice1", 3f), Clip("voice2", 3f), Clip("voice3", 3f) };

        AudioSource music = Make("BGMusic").AddComponent<AudioSource>();
        music.clip = Clip("music", 600f);
        music.Play();
        ticket.ticketPoint = Body("counter", null, "TicketTrigger", new Vector3(0f, 0f, 10f), true);
        Body("Player", null, "Player", new Vector3(), false).AddComponent<playerController>().ticketPanel = panel;
        Make("ReloadLvl").AddComponent<ReloadLvl>();
    }

    static void Gameplay()
    {
        GamePlayController game = Make("GamePlayController").AddComponent<GamePlayController>();
        game.levels = Enumerable.Range(1, 20).Select(Level).ToArray();
        game.fadeInOutPanel = Make("fadeInOutPanel", null, false);
        game.winPanel = Panel("winPanel", false, game.gamePlayButtonClicks, "next", "home");
        game.losePanel = Panel("losePanel", false, game.gamePlayButtonClicks, "retry");
        game.pausePanel = Panel("pausePanel", false, game.gamePlayButtonClicks, "resume", "restart", "levels", "home");
        game.gamePlaypanel = Panel("gamePlaypanel", true, game.gamePlayButtonClicks, "pause");
        game.objectivePanel = Make("objectivePanel", null, false);
        GameObject objective = Make("objectiveText", game.objectivePanel);
        objective.AddComponent<Text>();
        objective.AddComponent<TextTyper>();
        game.briefcase = Make("briefcase", null, false);

        GameObject player = Body("Player", null, "Player", new Vector3(), false);
        player.AddComponent<playerController>().orderPackage = Make("orderPackage", player, false);
        Make("Arrow").tag = "Arrow";
        Make("MainCamera").AddComponent<CameraTarget>().m_TargetOffset = player.transform;
        Make("ReloadLvl").AddComponent<ReloadLvl>();
    }

    /// <summary>
    /// One level prefab: two cutscenes, objectives, three checkpoints, the closing scene and the NPCs.
    /// </summary>
    static GameObject Level(int number)
    {
        GameObject root = Make("Level" + number);
        root.AddComponent<AudioSource>();
        LevelController level = root.AddComponent<LevelController>();
        level.scenes = new[] { CutsceneOfLevel(root, 1), CutsceneOfLevel(root, 2) };
        GameObject after = Make("afterScene", root, false);
        Body("finalCamera", after, "Untagged", new Vector3(300f, 0f, 0f), false).AddComponent<CutSceneCameraScript>().gameWin = true;
        Body("finalEnd", after, "US", new Vector3(310f, 0f, 0f), true);
        level.afterScenes = new[] { after };
        level.objectiveTexts = new[] { "Find the check-in desk", "Show your ticket" };
        level.winningCheckPoints = Enumerable.Range(1, 3).Select(i => Body("checkpoint" + i, root, "Win", new Vector3(0f, 0f, -20f * i), true)).ToArray();
        level.winningCheckPoints[1].SetActive(false);
        level.winningCheckPoints[2].SetActive(false);
        level.winningCheckPointText = new[] { "Go through security", "Walk to the gate" };
        level.thankyouText = "Thank you for flying with us";
        level.playerPosition = Make("playerPosition", root);
        level.voiceOvers = Enumerable.Range(1, 6).Select(i => Clip("voiceOver" + i, 2f)).ToArray();

        AirHostessAi hostess = Npc<AirHostessAi>("hostess", root, new Vector3(20f, 0f, 0f));
        hostess.gameObject.AddComponent<AirHostessStop>();
        hostess.PositionToReach = Body("seat", root, "Untagged", new Vector3(20f, 0f, 10f), null).transform;
        hostess.ticket = Make("ticket", hostess.gameObject, false);
        PassangerAI passenger = Npc<PassangerAI>("passenger", root, new Vector3(30f, 0f, 0f));
        passenger.FollowMode = true;
        passenger.PositionToReach = Body("gate", root, "Untagged", new Vector3(30f, 0f, 10f), null).transform;
        Npc<FollowPlayer>("follower", root, new Vector3(-10f, 0f, 0f));
        Npc<FollowScript>("escort", root, new Vector3(40f, 0f, 0f)).PositionToReach = Body("desk", root, "Untagged", new Vector3(40f, 0f, 10f), null).transform;
        Engine.Prefab(root);
        return root;
    }

    static GameObject CutsceneOfLevel(GameObject root, int number)
    {
        GameObject scene = Make("cutscene" + number, root, false);
        float x = 100f * number;
        Body("camera" + number, scene, "Untagged", new Vector3(x, 0f, 0f), false).AddComponent<CutSceneCameraScript>();
        Body("end" + number, scene, "US", new Vector3(x + 10f, 0f, 0f), true);
        if (number == 1)
        {
            Body("message", scene, "message", new Vector3(x + 5f, 0f, 0f), true).AddComponent<CutSceneMessage>().messageToShow = "Welcome to the airport";
        }
        return scene;
    }

    static T Npc<T>(string name, GameObject parent, Vector3 position) where T : MonoBehaviour, new()
    {
        GameObject npc = Body(name, parent, "Untagged", position, null);
        npc.AddComponent<NavMeshAgent>();
        npc.AddComponent<Animator>();
        return npc.AddComponent<T>();
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var made = new GameObject(name);
        made.transform.parent = parent?.transform;
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// An object at a position, with a collider unless trigger is null.
    /// </summary>
    static GameObject Body(string name, GameObject parent, string tag, Vector3 position, bool? trigger)
    {
        GameObject body = Make(name, parent);
        body.tag = tag;
        body.transform.position = position;
        if (trigger != null)
        {
            body.AddComponent<Collider>().isTrigger = trigger.Value;
        }
        return body;
    }

    static GameObject Button(string name, GameObject parent, Action<Button> click, bool active = true)
    {
        GameObject made = Make(name, parent, active);
        Button button = made.AddComponent<Button>();
        button.onClick.AddListener(() => click(button));
        return made;
    }

    static GameObject Panel(string name, bool active, Action<Button> click, params string[] buttons)
    {
        GameObject panel = Make(name, null, active);
        foreach (string button in buttons)
        {
            Button(button, panel, click);
        }
        return panel;
    }

    static AudioClip Clip(string name, float length)
    {
        return new AudioClip { name = name, length = length };
    }
}
