// The start: builds in code what the game's Unity scene holds and steps the frame loop (Unity's part).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Ads;
using Assets._Scripts.Events.Cards;
using Assets._Scripts.Events.Installer;
using Assets._Scripts.Events.Log;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.Shop;
using Assets._Scripts.Events.Social;
using Assets._Scripts.Events.StrikeView;
using Assets._Scripts.Events.User;
using Assets._Scripts.ScrollController;
using Assets._Scripts.Services.PanelController;
using Assets._Scripts.Services.Spinner;
using Assets._Scripts.UI.ChestsField;
using Assets._Scripts.UI.Friends;
using Assets._Scripts.UI.MainPanelViews;
using Assets._Scripts.UI.Menu;
using Assets._Scripts.UI.PopUp;
using uFrame.Kernel;
using UnityEngine;
using Object = UnityEngine.Object;

public static class GameScene
{
    static readonly Assembly game = typeof(GameInstaller).Assembly;

    // Print the events and the log to the console.
    public static bool log = true;

    // The views placed in the scene itself (not services, not prefabs), by class name.
    static readonly string[] views = { "ShareOpenChest", "ShareOnNewsMenu", "SocialButton", "ValueNotification", "PlayerValuesView", "CanvasScaleActiver", "ArenaField", "ChestField" };

    // The scene's own panel a field declared as a base class references (a panel slot holds its popup), by field name.
    static readonly Dictionary<string, string> panels = new()
    {
        ["panel_quest"] = "QuestPopUp", ["panel_cinema"] = "CinemaPopUp",
        ["panel_card_info"] = "CardInfoPopUp", ["panel_fortune_preview"] = "FortunePreviewPopUp", ["panel_setting"] = "SettingPopUp",
        ["panel_statistic"] = "StatisticPopUp", ["panel_closeapp"] = "CloseAppPopUp", ["panel_rateapp"] = "RateAppPopUp",
        ["panel_news"] = "PopUpPanel", ["panel_maintenance"] = "PopUpPanel", ["panel_addfriends"] = "AddFriendsPopUp",
        ["panel_friendview"] = "FriendViewPopUp", ["panel_messages"] = "MessagesPopUp", ["panel_simplemessage"] = "SimpleMessagePopUp",
        ["panel_renameuser"] = "RenameUserPopUp", ["panel_tournementpreview"] = "TournamentPreviewPopUp",
        ["panel_languages"] = "LanguagePopUp", ["panel_playerversion21info"] = "PopUpPanel",
        ["panel_events"] = "PanelEvents",
        ["chestview"] = "ChestView", ["yougotfield"] = "YouGotField", ["strikefield"] = "YouGotField", ["simplecommoncard"] = "SimpleCommonCardView",
        ["simplelegendarycard"] = "SimpleLegendaryCardView", ["multicommoncard"] = "MultiCommonCardView", ["multilegendarycard"] = "MultiLegendaryCardView",
    };

    // Fields that reference the same scene object as another field (one panel in the scene), by field name.
    static readonly Dictionary<string, string> same = new() { ["eventpanel"] = "panel_events" };

    // Components the scene lays out in a holder of their own (their code hides their parent), by class.
    static readonly string[] held = { "SliderView" };

    // The first commit's button components, by name: the scene object they sit on (by name) and their class. They wire
    // their InvokeEventButton themselves.
    static readonly (string name, string on, Type button)[] buttons =
    {
        ("friendsreload", "panel_social", typeof(FriendsReloadButton)), ("addfriend", "panel_social", typeof(ShowAddFriendsPopUpPanelButton)),
        ("renameuser", "panel_social", typeof(ShowRenameUserPopUpPanelButton)), ("comingsoon", "panel_battle", typeof(ComingSoonButton)),
    };

    // The scene's InvokeEventButtons for taps that only a scene button publishes, by name: the scene object they sit on
    // (by name) and the event their persistent call (events) publishes. The shop sells all but the free gold (a video).
    static readonly (string name, string on, Func<object> publishes)[] eventbuttons = new (string, string, Func<object>)[]
    {
        ("quests", "mainview", () => new ShowPopUpQuestPanel()), ("cinema", "mainview", () => new ShowCinemaPanel()),
        ("settings", "mainview", () => new ShowSettingPanel()), ("statistics", "mainview", () => new ShowStatisticPanel()),
        ("prestige", "mainview", () => new ShowPrestigePanel()), ("news", "mainview", () => new ShowNewsPanel()),
        ("messages", "panel_social", () => new ShowMessagePanel()), ("sellmaxed", "panel_cards", () => new SellMaxedCards()),
        ("freegold", "panel_shop", () => new RequestVideoAd(VIDEOAD_PLACEMENT.FREE_GOLD)), ("skipstrike", "strikefield", () => new SkipStrike()),
        ("cardinfo_close", "panel_card_info", () => new HidePopUpCardInfo()), ("messages_close", "panel_messages", () => new HidePopUpMessages()),
        ("news_close", "panel_news", () => new HidePopUpNews()), ("prestige_close", "prestige_panel", () => new HidePrestigePanel()),
    }.Concat(Enum.GetValues<SIDE_TYPE>().Select(t => ("social_" + t, "panel_social", (Func<object>)(() => new ShowAchievementAndLeaderBoardUI(t)))))
     .Concat(Enum.GetValues<DECK_SORT_TYPE>().Select(t => ("sort_" + t, "panel_cards", (Func<object>)(() => new SortDeck(t)))))
     .Concat(Enum.GetValues<SHOP_ITEM_TYPE>().Where(t => t != SHOP_ITEM_TYPE.FREE_100_GOLD).Select(t => ("buy_" + t, "panel_shop", (Func<object>)(() => new BuyShopItem(t))))).ToArray();

    // The scene's close buttons that no event closes, by name: the scene object they sit on (by name, or parent/name) and
    // the one their persistent call (events) hides, a popup through its hide(). The spinner's sits on its closebutton.
    static readonly (string name, string on, string hides)[] closebuttons = new[]
    {
        ("spinner_close", "spinnerview/closebutton", "spinnerview"), ("arenaoverview_close", "ArenaOverViewController/scroller", "ArenaOverViewController/scroller"),
    }.Concat(new[] { "setting", "statistic", "closeapp", "quest", "cinema", "simplemessage", "tournementpreview", "languages", "playerversion21info",
        "friendview", "addfriends", "renameuser", "fortune_preview" }.Select(p => (p + "_close", "panel_" + p, "panel_" + p))).ToArray();

    // The prefab a GameObject field references (a service instantiates from it), by class and field: its components.
    static readonly Dictionary<string, string[]> fieldprefabs = new()
    {
        ["InfoMessageService.prefab"] = new[] { "InfoMessageView" }, ["FortunePreviewPopUp.prefab"] = new[] { "YouGotCardView" },
        ["YouGotField.prefab"] = new[] { "YouGotCardView" }, ["strikefield.prefab"] = new[] { "StrikeYouGotCardView" },
    };

    // The components a view takes from its own GameObject (GetComponent), by class.
    static readonly Dictionary<string, string> companions = new() { ["SliderIcon"] = "Animator" };

    // How many items an array of scene objects holds, by class and field.
    static readonly Dictionary<string, int> counts = new()
    {
        ["QuestPopUp.questviews"] = Assets._Scripts.Utils.StaticValues.maxQuestAvailable,
        ["CinemaPopUp.questviews"] = Assets._Scripts.Utils.StaticValues.maxCinemaQuestAvailable,
        ["CardInfoPopUp.attributeviews"] = 6, ["ArenaOverviewItem.cardrows"] = 4, ["ArenaOverViewCardRow.cardviews"] = 4,
        ["SeasonIconView.icons"] = 9, ["ChestField.items"] = 4, ["YouGotField.contentlist"] = 4, ["PrestigeIconView.icons"] = Assets._Scripts.Utils.StaticValues.maxPrestige,
    };

    // Builds the scene (kernel, installer, one GameObject per scene service with the views its fields reference)
    // and steps the frame loop until the kernel has loaded. A deep link the platform opened the app with may be given.
    public static void boot(string deeplink = null, Action<object> listener = null)
    {
        FrameLoop.reset();
        placed.Clear();
        if (log) EventAggregator.published += print;
        EventAggregator.published += listener;
        prefabs();
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        var kernel = new GameObject("Kernel");
        kernel.SetActive(false);
        kernel.AddComponent<GameInstaller>();
        kernel.AddComponent<uFrameKernel>();
        foreach (var type in game.GetTypes().Where(t => typeof(SystemServiceMonoBehavior).IsAssignableFrom(t) && !t.IsAbstract
                     && !game.GetTypes().Any(s => s.BaseType == t)))
            add(new GameObject(type.Name), type);
        foreach (var name in views)
            add(new GameObject(name), type(name));
        // The spinner wheel's eight parts of 45 degrees, as the scene sets them.
        view<Assets._Scripts.UI.Spinner.SpinnerPanel>().spinnerparts = Enumerable.Range(0, 8).Select(i => new Assets._Scripts.UI.Spinner.Spinnerparts
            { start = i * 45, end = i * 45 + 44, part = (Assets._Scripts.UI.Spinner.SpinnerPartView)add(new GameObject("part" + i), typeof(Assets._Scripts.UI.Spinner.SpinnerPartView)) }).ToArray();
        controls();
        if (deeplink != null) Application.absoluteURL = deeplink;
        kernel.SetActive(true);
        while (!uFrameKernel.IsKernelLoaded) FrameLoop.step(0.02f);
        firstscreen();
    }

    // What the player taps: the menu bar (one MenuItem per MAIN_MENU_TYPE), the buttons of the tables above, and the
    // chest field's swipe buttons, whose InvokeEventButton the editor wires to their click().
    static void controls()
    {
        var menu = new GameObject("menu");
        foreach (var type in Enum.GetValues<MAIN_MENU_TYPE>())
            ((MenuItem)add(child(menu.transform, "menu_" + type), typeof(MenuItem))).type = type;
        foreach (var (name, on, button) in buttons)
            add(add(child(scene(on).transform, name), typeof(InvokeEventButton)).gameObject, button);
        foreach (var (name, on, publishes) in eventbuttons)
            ((InvokeEventButton)add(child(scene(on).transform, name), typeof(InvokeEventButton))).events.AddListener(() => publish(publishes()));
        foreach (var (name, on, hides) in closebuttons)
        {
            var view = scene(hides);
            ((InvokeEventButton)add(child(scene(on).transform, name), typeof(InvokeEventButton))).events.AddListener(() =>
            {
                if (view.GetComponent<PopUpPanel>() is PopUpPanel popup) popup.hide();
                else view.SetActive(false);
            });
        }
        var field = view<ChestField>();
        field.swiperight.right = true;
        foreach (var swipe in new[] { field.swipeleft, field.swiperight })
            swipe.eventbutton.events.AddListener(swipe.click);
    }

    // What the scene leaves at start, once every component has loaded (so a panel's subscriptions run before it is
    // first shown): the main view with its first main panel (BATTLE, the middle of the menu bar, where the chests are);
    // every popup, the other panels and views hidden until shown.
    static void firstscreen()
    {
        var controller = service<PanelControllerService>();
        controller.upgradecardview.SetActive(false);
        controller.chestopeningview.SetActive(false);
        service<SpinnerService>().spinnerview.gameObject.SetActive(false);
        service<ArenaOverViewController>().scroller.gameObject.SetActive(false);
        foreach (var panel in Object.FindObjectsOfType<IMainViewPanel>(true))
            if (panel != controller.panel_battle) panel.hide();
        foreach (var item in Object.FindObjectsOfType<MenuItem>(true))
            item.setSelected(item.type == MAIN_MENU_TYPE.BATTLE);
        foreach (var popup in Object.FindObjectsOfType<PopUpPanel>(true))
            if (!popup.isShowed) popup.gameObject.SetActive(false);
    }

    // A scene object by name (or parent/name), active or not.
    static GameObject scene(string name) => Object.FindObjectsOfType<GameObject>(true).Single(g => g.name == name || g.transform.parent?.name + "/" + g.name == name);

    // The player taps a button the scene shows, by name.
    public static void tap(string name) => Object.FindObjectsOfType<OnClickScaler>().Single(b => b.name == name).OnPointerClick(null);

    static void print(object e)
    {
        Console.WriteLine(e is ShowLog l ? "[ShowLog] " + l.log : "[event] " + e.GetType().Name);
        if (e is PlayerLoaded p)
            Console.WriteLine("[start] version " + VersionService.VERSIONCODE + " (" + VersionService.BUNDLE_IDENTIFIER + "); player " + p._player.Name
                + ": quests " + p._player.Quests.Count + ", cinema quests " + p._player.Cinemaquests.Count + ", trophies " + p._player.Pokal);
    }

    // Runs the game in real time, or for the given seconds of game time at once.
    public static void run(float seconds, float frame = 0.02f)
    {
        for (float t = 0; t < seconds; t += frame) FrameLoop.step(frame);
    }

    // Steps frames in real time until the condition holds (web answers come back on other threads).
    public static bool until(Func<bool> condition, float timeoutSeconds = 10)
    {
        var end = DateTime.Now.AddSeconds(timeoutSeconds);
        while (!condition() && DateTime.Now < end) { FrameLoop.step(0.02f); System.Threading.Thread.Sleep(5); }
        return condition();
    }

    // A scene object of the type, active or not.
    public static T view<T>() where T : Object => Object.FindObjectsOfType<T>(true).FirstOrDefault();

    public static T service<T>() where T : class => uFrameKernel.Container.Resolve<T>() ?? Object.FindObjectOfType(typeof(T)) as T;

    public static void publish(object evt) => uFrameKernel.EventAggregator.Publish(evt);

    // A component on an inactive GameObject, its fields filled like the scene's serialized references, then activated.
    public static Component add(GameObject go, Type type, int depth = 0)
    {
        bool active = go.activeSelf;
        go.SetActive(false);
        var c = go.GetComponent(type) ?? go.AddComponent(type);
        if (companions.TryGetValue(type.Name, out var companion)) go.AddComponent(GameScene.type(companion));
        fill(c, depth);
        go.SetActive(active);
        return c;
    }

    static void fill(Component c, int depth)
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Where(x => (x.IsPublic || x.IsDefined(typeof(SerializeField))) && !x.IsDefined(typeof(uFrame.IOC.InjectAttribute))))
        {
            if (f.GetValue(c) is Object o && o != null || f.IsInitOnly) continue;
            var value = reference(c, f.Name, f.FieldType, depth);
            if (value == null && f.GetValue(c) == null && (typeof(UnityEngine.Events.UnityEventBase).IsAssignableFrom(f.FieldType)
                    || f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)))
                value = Activator.CreateInstance(f.FieldType);
            if (value != null) f.SetValue(c, value);
            else if (f.FieldType.IsArray && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()) && f.GetValue(c) == null)
            {
                counts.TryGetValue(c.GetType().Name + "." + f.Name, out int n);
                var items = Array.CreateInstance(f.FieldType.GetElementType(), n);
                for (int i = 0; i < n; i++) items.SetValue(reference(c, f.Name + i, f.FieldType.GetElementType(), depth), i);
                f.SetValue(c, items);
            }
        }
    }

    static readonly Dictionary<string, Component> placed = new();

    static object reference(Component owner, string name, Type type, int depth)
    {
        name = same.GetValueOrDefault(name, name);
        if (panels.TryGetValue(name, out var panel))
            return placed.TryGetValue(name, out var one) ? one : placed[name] = add(child(owner, name), GameScene.type(panel));
        if (type == typeof(GameObject) && (fieldprefabs.TryGetValue(owner.name + "." + name, out var parts) || fieldprefabs.TryGetValue(owner.GetType().Name + "." + name, out parts)))
        {
            bool was = asset;
            asset = true;
            var go = prefab(owner.GetType().Name + "/" + name, parts);
            asset = was;
            return go;
        }
        if (type == typeof(GameObject))
            return child(owner, name);
        if (type == typeof(Transform) || type == typeof(RectTransform))
            return child(owner, name).transform;
        if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && depth < 5)
            return add(held.Contains(type.Name) ? child(child(owner, name + "holder").transform, name) : child(owner, name), type, depth + 1);
        if (typeof(Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && type != typeof(Object))
            return Resources.Load(name, type);
        return null;
    }

    static bool asset;

    static GameObject child(Component owner, string name)
    {
        var go = asset ? FrameLoop.prefab(name) : new GameObject(name);
        go.transform.SetParent(owner.transform);
        return go;
    }

    // The prefabs the services load from Resources or instantiate from their fields.
    static void prefabs()
    {
        asset = true;
        prefab("LoadingPanel", "Canvas", "LoadingOverlayView");
        prefab("Prefabs/Language/LanguageViewItem", "LanguageViewItem");
        prefab("Prefabs/ValueNotification/Field", "ValueNotificationItem");
        for (int i = 0; i < 22; i++) prefab("Prefabs/Arenas/Arena" + i, "Animator", "ArenaOverViewSeasonItem", "InvokeEventButton", "ArenaView");
        add((GameObject)Resources.Load("Prefabs/Arenas/Arena0", typeof(GameObject)), type("ArenaTButterfllyReset"));
        asset = false;
    }

    static Type type(string name) =>
        game.GetTypes().FirstOrDefault(t => t.Name == name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name);

    static GameObject prefab(string path, params string[] components)
    {
        var go = FrameLoop.prefab(path.Substring(path.LastIndexOf('/') + 1));
        foreach (var name in components)
            add(go, type(name));
        FrameLoop.addResource(path, go);
        return go;
    }

    public static void Main(string[] args)
    {
        boot(args.FirstOrDefault(a => a.Contains("://")));
        var last = DateTime.Now;
        while (!Application.quitRequested)
        {
            System.Threading.Thread.Sleep(20);
            var now = DateTime.Now;
            FrameLoop.step((float)(now - last).TotalSeconds);
            last = now;
        }
    }
}
