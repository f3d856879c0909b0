/*
 * Registers a builder for every scene name with the Engine, and each builder creates the objects,
 * components and field values the game's scripts expect to find. The builders share small helpers:
 * Obj makes a named, optionally inactive object under a parent; Button, Text and Renderer add one
 * component to it; Items makes a group of numbered toggles; and Set and Bind reach script fields
 * and methods by name through reflection. Engine.Load runs a builder while it records the scene
 * name, so every object made here belongs to that scene. Register must run before Engine.Start.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Builds each scene as the editor's scene file would hold it: the objects the scripts find by
/// name or read from their fields, and the buttons bound to the methods the scene would call.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.Scenes["Menu"] = Menu;
        Engine.Scenes["IntroSC"] = IntroSC;
        Engine.Scenes["Shop"] = Shop;
        Engine.Scenes["STList"] = STList;
        Engine.Scenes["VSModeWin"] = VSModeWin;
        // Each pass copies the counter into scene so that each lambda captures its own value; a
        // lambda capturing number itself would see the value left after the loop, 31, for every
        // event.
        for (int number = 1; number <= 30; number++)
        {
            int scene = number;
            Engine.Scenes["Event" + scene] = () => Event(scene);
        }
        // VSMode1 to VSMode35 all map to the same builder, which does not depend on the level.
        for (int level = 1; level <= 35; level++) Engine.Scenes["VSMode" + level] = VSMode;
        // The keys are Purchaser's three product ids, the same ones Purchaser.Start adds to the
        // store configuration.
        UnityPurchasing.Catalog[Purchaser.pack20] = "$1.99";
        UnityPurchasing.Catalog[Purchaser.pack50] = "$4.99";
        UnityPurchasing.Catalog[Purchaser.pack100] = "$9.99";
    }

    static void Menu()
    {
        // Each scene gets its own Controller object, because a load that is not additive drops
        // every object of the previous scene.
        Controller c = NewController();
        c.playBtnBtn = Button("playBtn", null, c.StartGame);
        // settingBtn and setCloseBtn call SettingBoard with false and with true; adBtn and
        // adCloseBtn do the same with AdBoard.
        Button("settingBtn", null, () => c.SettingBoard(false));
        // The settings board starts inactive, so soundText, soundBtn and setCloseBtn under it are
        // inactive in the hierarchy and can't be tapped until the board is shown.
        c.setBd = Obj("setBd", null, false);
        c.soundText = Text("soundText", c.setBd, "SOUND ON");
        c.soundBtn = Button("soundBtn", c.setBd, c.MuteSound);
        Button("setCloseBtn", c.setBd, () => c.SettingBoard(true));
        Button("adBtn", null, () => c.AdBoard(false));
        c.adBd = Obj("adBd", null, false);
        Button("adCloseBtn", c.adBd, () => c.AdBoard(true));
        Button("privacyBtn", null, c.PrivacyURL);
        ExitBoard(c, c.ExitGame);
    }

    static void IntroSC()
    {
        Controller c = NewController();
        // With no parent, Chat creates chatBd inactive, so the intro speech box starts hidden.
        Chat(c, null, c.IntroSpeech);
    }

    /// <summary>The ending, after the last level.</summary>
    static void VSModeWin()
    {
        Controller c = NewController();
        Chat(c, null, c.WinThankNote);
        // BackBtn and gameBtn start inactive and are kept in Controller fields.
        c.BackBtn = Button("BackBtn", null, c.QuitList, false);
        c.gameBtn = Button("gameBtn", null, c.MoreGames, false);
    }

    /// <summary>
    /// For each duel list: its name, its number of item toggles, and whether its toggle group lets
    /// every toggle be off.
    /// </summary>
    static readonly (string name, int items, bool switchOff)[] duelLists =
    {
        ("hair", 45, false), ("shirt", 40, false), ("pan", 40, false), ("coat", 41, true), ("shoe", 45, false), ("neck", 35, true),
        ("ear", 39, true), ("hat", 33, true), ("sock", 28, true), ("bag", 41, true), ("glass", 31, true),
    };

    /// <summary>One duel level; Controller reads its level number from the scene's name.</summary>
    static void VSMode()
    {
        Controller c = NewController();
        c.bedRoom = Renderer("bedRoom", null);
        c.Street = Renderer("Street", null);
        c.showBg = Renderer("showBg", null);
        c.VSGirl = Renderer("VSGirl", null);
        c.Girl = Obj("Girl", null);
        // One sprite renderer per clothing part, as children of Girl; VSGirl is added to Girl
        // itself.
        foreach (string part in new[] { "Hair", "Shirt", "Pan", "Coat", "Shoe", "Neck", "Ear", "Hat", "Sock", "Glass", "Bag" })
            Renderer(part, c.Girl);
        VSGirl girl = c.Girl.AddComponent<VSGirl>();
        c.chatbox = Obj("chatbox", null, false);
        // Here chatBd is active, but it sits under chatbox, which starts inactive, so the box
        // appears only when chatbox is turned on.
        Chat(c, c.chatbox, c.MeetChat);
        c.mainPanel = Obj("mainPanel", null, false);
        // mainList and BackLBtn live under the inactive mainPanel.
        girl.mainList = Obj("mainList", c.mainPanel);
        girl.BackLBtn = Button("BackLBtn", c.mainPanel, girl.BackMainList, false);
        Button("shopBtn", c.mainPanel, c.ShowStore);
        GameObject lists = Obj("lists", null);
        // For "neck" this makes neckBtn bound to VSGirl.ShowNeckList, and neckList under lists
        // stored in VSGirl.neckList. It adds 35 toggles whose changes call NeckOn and stores
        // sprites neck0 to neck34 in VSGirl.necks. Glass is the one name whose sprite field is
        // glasses rather than glasss.
        foreach (var (name, items, switchOff) in duelLists)
        {
            string title = char.ToUpper(name[0]) + name.Substring(1);
            // Bind throws if VSGirl has no matching instance method, and Set throws on a missing
            // public field, so these built names must match VSGirl's members exactly.
            Button(name + "Btn", girl.mainList, Bind<UnityAction>(girl, "Show" + title + "List"));
            GameObject list = Obj(name + "List", lists);
            Set(girl, name + "List", list);
            UnityAction changed = Bind<UnityAction>(girl, title + "On");
            // The listener drops the toggle's value, so the part's On method runs both when a
            // toggle turns on and when it turns off; firstOn leaves toggle 0 on in every duel
            // list.
            Items(list, items, switchOff, true, on => changed());
            Set(girl, name == "glass" ? "glasses" : name + "s", Enumerable.Range(0, items).Select(i => new Sprite(name + i)).ToArray());
        }
        // The coin and level board starts inactive, along with its four labels and the coin
        // button.
        c.coinlvBd = Obj("coinlvBd", null, false);
        c.levelText = Text("levelText", c.coinlvBd);
        c.VSText = Text("VSText", c.coinlvBd);
        c.coinText = Text("coinText", c.coinlvBd);
        c.gemText = Text("gemText", c.coinlvBd);
        Button("coinBtn", c.coinlvBd, c.ShowCoinBoard);
        c.SShBtn = Button("SShBtn", null, c.ShowOff, false);
        c.exitBtn = ExitBoard(c, c.Exit2Menu);
        CoinStore(c);
        c.VSBar = Obj("VSBar", null, false);
        c.GirlNBarText = Text("GirlNBarText", c.VSBar);
        c.VSGirlNBarText = Text("VSGirlNBarText", c.VSBar);
        // For StyleP this stores the inactive board StylePBd in Controller.StylePBd and its label
        // StylePText in Controller.StylePText; there are eight boards, one per score and rival
        // score.
        foreach (string score in new[] { "CombineP", "VSCombineP", "PersonP", "VSPersonP", "StyleP", "VSStyleP", "TotalP", "VSTotalP" })
        {
            GameObject board = Obj(score + "Bd", null, false);
            Set(c, score + "Bd", board);
            Set(c, score + "Text", Text(score + "Text", board));
        }
        c.ResultBd = Obj("ResultBd", null, false);
        c.resultText = Text("resultText", c.ResultBd);
        // Both reward boards start inactive under ResultBd; claimBtn and closeBtn get no listener
        // in this builder.
        c.rewardBd = Obj("rewardBd", c.ResultBd, false);
        Button("claimBtn", c.rewardBd, null);
        c.norewardBd = Obj("norewardBd", c.ResultBd, false);
        Button("closeBtn", c.norewardBd, null);
    }

    /// <summary>
    /// For each shop panel: its tab name, its item count, and a function that adds that panel's buy
    /// script to a buy button.
    /// </summary>
    static readonly (string name, int items, Func<GameObject, Component> buy)[] shopPanels =
    {
        ("Hair", 45, g => g.AddComponent<Buyhair>()), ("Shirt", 40, g => g.AddComponent<Buyshirt>()), ("Pan", 40, g => g.AddComponent<Buypan>()),
        ("Coat", 41, g => g.AddComponent<Buycoat>()), ("Shoe", 45, g => g.AddComponent<Buyshoe>()), ("Neck", 35, g => g.AddComponent<Buyneck>()),
        ("Ear", 40, g => g.AddComponent<Buyear>()), ("Hat", 33, g => g.AddComponent<Buyhat>()), ("Sock", 28, g => g.AddComponent<Buysock>()),
        ("Glass", 31, g => g.AddComponent<Buyglass>()), ("Bag", 41, g => g.AddComponent<Buybag>()),
    };

    /// <summary>The shop, loaded on top of a duel level.</summary>
    static void Shop()
    {
        // The shop builds no Controller; Shop on the Store object holds the labels, icons and
        // panels.
        GameObject store = Obj("Store", null);
        Shop shop = store.AddComponent<Shop>();
        shop.coinShText = Text("coinShText", store);
        shop.gemshText = Text("gemshText", store);
        // Index 0 is the coin icon and index 1 the diamond icon.
        shop.icond = new[] { new Sprite("coin"), new Sprite("diamond") };
        GameObject tabs = Obj("tabs", Obj("topmnPanel", null));
        ToggleGroup tabGroup = tabs.AddComponent<ToggleGroup>();
        GameObject panels = Obj("BTSTPanel", null);
        foreach (var (name, items, buy) in shopPanels)
        {
            // All tabs share one ToggleGroup and only the Hair tab starts on; the listener ignores
            // the value, so SelectTypeShop runs on every change of any tab, on or off.
            Toggle tab = Obj(name.ToLower() + "Tab", tabs).AddComponent<Toggle>();
            tab.group = tabGroup;
            tab.isOn = name == "Hair";
            tab.onValueChanged.AddListener(on => shop.SelectTypeShop());
            GameObject panel = Obj(name.ToLower() + "Panel", panels);
            // The panel goes into the Shop field named like HairSPanel.
            Set(shop, name + "SPanel", panel);
            GameObject grid = Obj("items", panel);
            // Item i, for example "3" in the hair panel, has picture with sprite hair3, price with
            // priceText, gotText and buyBtn. Items 0 and 1 get no lock child, and every later item
            // gets lock with hintText.
            for (int i = 0; i < items; i++)
            {
                GameObject item = Obj(i.ToString(), grid);
                Obj("picture", item).AddComponent<Image>().sprite = new Sprite(name.ToLower() + i);
                GameObject price = Obj("price", item);
                price.AddComponent<Image>();
                Text("priceText", price);
                Text("gotText", item);
                // The buy script is added to the buyBtn object itself, whose Button gets no
                // listener from this builder.
                buy(Button("buyBtn", item, null));
                if (i >= 2) Text("hintText", Obj("lock", item));
            }
        }
        Button("shopCloseBtn", null, shop.CloseStore);
    }

    /// <summary>The level map: 35 levels up a scrolling map, the level popup and the events list.</summary>
    static void STList()
    {
        Controller c = NewController();
        CoinStore(c);
        Button("backBtn", null, c.QuitList);
        eventsc map = Obj("eventsc", null).AddComponent<eventsc>();
        c.coinBd = Obj("coinBd", null);
        // The coin and gem labels are the same objects in both Controller and eventsc, so an
        // update from either script lands in one place.
        c.coinText = map.coinText = Text("coinText", c.coinBd);
        c.gemText = map.gemText = Text("gemText", c.coinBd);
        Button("coinBtn", c.coinBd, c.ShowCoinBoard);
        map.levelImg = new Sprite("levelImg");
        map.storyLevels = Obj("storyLevels", null);
        // Level spots zig-zag up the map, with odd levels at x -200 and even levels at 200, 150
        // units apart: level 1 is at (-200, 150) and level 35 at (-200, 5250).
        for (int level = 1; level <= 35; level++)
        {
            GameObject spotOn = Obj(level.ToString(), map.storyLevels);
            spotOn.transform.localPosition = new Vector3(level % 2 == 0 ? 200f : -200f, level * 150f, 0f);
            // marker and num start inactive; each btn starts with the levelLocked sprite and no
            // click listener.
            Obj("marker", spotOn, false).AddComponent<Image>().sprite = new Sprite("marker");
            GameObject button = Button("btn", spotOn, null);
            button.AddComponent<Image>().sprite = new Sprite("levelLocked");
            Obj("num", button, false).AddComponent<TextMeshProUGUI>();
        }
        map.spot = Obj("spot", null);
        map.spot.transform.localPosition = new Vector3(-205f, 270f, 0f);
        Button("eventsBtn", null, () => map.ShowEventUI(false));
        map.eventList = Obj("eventList", null, false);
        map.styleList = Obj("styleList", map.eventList);
        GameObject events = Obj("buttons", Obj("content", map.styleList));
        // Thirty event buttons named 1 to 30 sit under eventList/styleList/content/buttons. Each
        // has number, style and girl labels and no click listener.
        for (int e = 1; e <= 30; e++)
        {
            GameObject button = Button(e.ToString(), events, null);
            Text("number", button);
            Text("style", button);
            Text("girl", button);
        }
        Button("closeListBtn", map.eventList, () => map.ShowEventUI(true));
        // The level popup starts inactive; playBtn is kept in eventsc.playBtn without a listener,
        // and only closePopBtn is bound here.
        map.StoryPop = Obj("StoryPop", null, false);
        GameObject pop = Obj("panel", map.StoryPop);
        Text("levelText", pop);
        Obj("frame", pop);
        Obj("ribbon", pop);
        Text("storyText", pop);
        Obj("star1", pop);
        Obj("star2", pop);
        Obj("star3", pop);
        Obj("rivalImg", pop).AddComponent<Image>();
        map.playBtn = Button("playBtn", pop, null);
        Button("closePopBtn", pop, map.CloseStoryPop);
        // The camera sits at z -10. Its mover gets the spot, the events list, the popup and the
        // level buttons, plus a range whose two ends differ only in y, from 0 to 8.
        GameObject camera = Obj("Main Camera", null);
        camera.transform.localPosition = new Vector3(0f, 0f, -10f);
        camera.AddComponent<Camera>();
        cameramv mover = camera.AddComponent<cameramv>();
        mover.spot = map.spot;
        mover.eventList = map.eventList;
        mover.storyPop = map.StoryPop;
        mover.levelBtns = map.storyLevels;
        mover.minCamPos = new Vector3(0f, 0f, -10f);
        mover.maxCamPos = new Vector3(0f, 8f, -10f);
    }

    /// <summary>
    /// Event lists in the order of eventItems' columns. The names form girlK's field names, such as
    /// pantList and pantGp, spelled pant here rather than the duel scene's pan.
    /// </summary>
    static readonly string[] eventLists = { "hair", "shirt", "pant", "coat", "shoe", "bag", "ear", "neck", "hat", "glass", "sock" };

    /// <summary>How many items girlK's scores index in each of eventLists.</summary>
    static readonly int[,] eventItems =
    {
        { 9, 9, 9, 7, 9, 9, 8, 8, 8, 0, 7 }, { 9, 9, 9, 8, 9, 8, 8, 6, 6, 6, 0 }, { 9, 9, 9, 8, 9, 7, 8, 6, 6, 6, 0 },
        { 9, 9, 9, 6, 9, 7, 8, 7, 6, 6, 0 }, { 9, 9, 9, 7, 9, 8, 8, 8, 7, 6, 0 }, { 9, 9, 9, 8, 9, 8, 8, 7, 5, 6, 0 },
        { 9, 9, 9, 7, 9, 8, 8, 6, 6, 6, 0 }, { 9, 9, 9, 9, 9, 8, 8, 7, 6, 6, 0 }, { 9, 9, 9, 7, 9, 8, 8, 7, 6, 0, 6 },
        { 9, 9, 9, 7, 9, 8, 8, 8, 6, 6, 0 }, { 9, 9, 9, 8, 9, 8, 8, 6, 6, 6, 0 }, { 9, 9, 9, 6, 9, 8, 8, 6, 6, 6, 0 },
        { 9, 9, 9, 8, 9, 8, 8, 6, 6, 6, 0 }, { 9, 9, 9, 7, 9, 8, 8, 6, 6, 6, 0 }, { 9, 9, 9, 5, 9, 8, 8, 6, 6, 6, 0 },
    };

    /// <summary>Dress-up event N, driven by girlK: K is N, or N - 15 from Event16 on.</summary>
    static void Event(int number)
    {
        // Event16 to Event30 reuse girl1 to girl15. Event20 gives k 5, so row 4 of eventItems
        // gives the coat list 7 toggles and the sock list 0.
        int k = number > 15 ? number - 15 : number;
        Controller c = NewController();
        GameObject exitBtn = ExitBoard(c, c.Exit2Menu);
        // The script type is looked up by name at run time, so a type named girlK must exist in
        // Controller's assembly; GetType gives null for a missing name, and building the generic
        // AddComponent call then throws.
        Type script = typeof(Controller).Assembly.GetType("girl" + k);
        // AddComponent is made generic over that type through reflection and invoked on a new
        // girlK object; the result is the script instance that every Set below fills.
        object girl = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(Obj("girl" + k, null), null);
        GameObject model = Obj("Girl", null);
        model.transform.localPosition = new Vector3(-3f, 0f, 74f);
        foreach (string part in new[] { "Hair", "Shirt", "Pan", "Coat", "Shoe", "Bag", "Ear", "Neck", "Hat", "Sock", "Glass" })
            Renderer(part, model);
        Set(girl, "Girl", model);
        Set(girl, "street", Renderer("street", null));
        Set(girl, "bedroom", Renderer("bedroom", null));
        GameObject bar = Obj("mainBar", null);
        Set(girl, "mainBar", bar);
        Set(girl, "exitBtn", exitBtn);
        // nextBtn starts active; restyleBtn, showBtn and backCBtn start inactive; none of them
        // gets a listener here.
        Set(girl, "nextBtn", Button("nextBtn", null, null));
        Set(girl, "restyleBtn", Button("restyleBtn", null, null, false));
        Set(girl, "showBtn", Button("showBtn", null, null, false));
        Set(girl, "backCBtn", Button("backCBtn", null, null, false));
        GameObject menuList = Obj("menuList", bar);
        GameObject menu = Obj("menu", menuList);
        GameObject itemList = Obj("itemList", bar);
        Set(girl, "menuList", menuList);
        Set(girl, "itemList", itemList);
        for (int i = 0; i < eventLists.Length; i++)
        {
            string name = eventLists[i];
            // Coat (i 3) and bag through sock (i 5 on) let every toggle go off and get a field
            // such as coatGp. Hair through bag (i up to 5) start with toggle 0 on, so coat and bag
            // are the two lists that do both.
            bool switchOff = i == 3 || i >= 5;
            Button(name + "Menu", menu, null);
            GameObject list = Obj(name + "List", itemList);
            Set(girl, name + "List", list);
            // A count of 0, as for glass with girl1, gives an items group with no toggles.
            ToggleGroup group = Items(list, eventItems[k - 1, i], switchOff, i <= 5, null);
            if (switchOff) Set(girl, name + "Gp", group);
        }
        // The result board and both reward boards start inactive; claimBtn has no listener here.
        GameObject result = Obj("resultBd", null, false);
        Set(girl, "resultBd", result);
        Set(girl, "scoreText", Text("scoreText", result));
        Set(girl, "starText", Text("starText", result));
        GameObject gems = Obj("gemReward", result, false);
        Set(girl, "gemReward", gems);
        Set(girl, "gemText", Text("gemText", gems));
        GameObject coins = Obj("coinReward", result, false);
        Set(girl, "coinReward", coins);
        Set(girl, "coinText", Text("coinText", coins));
        Button("claimBtn", result, null);
    }

    // ---- parts that several scenes share ----

    static Controller NewController()
    {
        // An AudioSource and a Purchaser share the Controller's object.
        GameObject go = Obj("Controller", null);
        go.AddComponent<AudioSource>();
        go.AddComponent<Purchaser>();
        Controller c = go.AddComponent<Controller>();
        // Every public AudioClip field of Controller gets a clip named after the field, so no
        // sound field is left null.
        foreach (var clip in typeof(Controller).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
            clip.SetValue(c, new AudioClip(clip.Name));
        return c;
    }

    static void Chat(Controller c, GameObject parent, UnityAction next)
    {
        // chatBd starts active only when it has a parent. It is hidden in IntroSC and VSModeWin,
        // and active under the still inactive chatbox in VSMode.
        c.chatBd = Button("chatBd", parent, next, parent != null);
        c.girlnameText = Text("girlnameText", c.chatBd);
        c.speechText = Text("speechText", c.chatBd);
    }

    static GameObject ExitBoard(Controller c, UnityAction yes)
    {
        // The exit button is returned so that scenes can store it, as VSMode's exitBtn and the
        // event girl's exitBtn.
        GameObject exitBtn = Button("exitBtn", null, () => c.ExitBoard(false));
        c.exitBd = Obj("exitBd", null, false);
        Button("yesBtn", c.exitBd, yes);
        Button("noBtn", c.exitBd, () => c.ExitBoard(true));
        return exitBtn;
    }

    static void CoinStore(Controller c)
    {
        // The coin store board, and so everything under it, starts inactive.
        c.coinStore = Obj("coinStore", null, false);
        c.pay20Text = Text("pay20Text", c.coinStore);
        c.pay50Text = Text("pay50Text", c.coinStore);
        c.pay100Text = Text("pay100Text", c.coinStore);
        c.NotEText = Text("NotEText", c.coinStore);
        Button("exchange5Btn", c.coinStore, c.Exchange5Gem);
        Button("exchange10Btn", c.coinStore, c.Exchange10Gem);
        Button("exchange20Btn", c.coinStore, c.Exchange20Gem);
        Button("coinCloseBtn", c.coinStore, c.CloseCoinBoard);
    }

    /// <summary>Child 0 of a list, "items", holds toggles named 0..count-1 in one group.</summary>
    static ToggleGroup Items(GameObject list, int count, bool switchOff, bool firstOn, UnityAction<bool> changed)
    {
        GameObject items = Obj("items", list);
        ToggleGroup group = items.AddComponent<ToggleGroup>();
        group.allowSwitchOff = switchOff;
        for (int i = 0; i < count; i++)
        {
            Toggle toggle = Obj(i.ToString(), items).AddComponent<Toggle>();
            toggle.group = group;
            // Only toggle 0 can start on, and only when firstOn is set.
            toggle.isOn = firstOn && i == 0;
            if (changed != null) toggle.onValueChanged.AddListener(changed);
        }
        return group;
    }

    static GameObject Obj(string name, GameObject parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        // A null parent leaves the object at the root.
        go.transform.parent = parent?.transform;
        // An inactive parent makes every child inactive in the hierarchy even when the child
        // itself is active; this is how the boards hide their contents.
        go.SetActive(active);
        return go;
    }

    static GameObject Button(string name, GameObject parent, UnityAction click, bool active = true)
    {
        GameObject go = Obj(name, parent, active);
        Button button = go.AddComponent<Button>();
        // A null click adds no listener, so the button does nothing until a script adds one.
        if (click != null) button.onClick.AddListener(click);
        return go;
    }

    static TextMeshProUGUI Text(string name, GameObject parent, string text = "")
    {
        TextMeshProUGUI label = Obj(name, parent).AddComponent<TextMeshProUGUI>();
        // The default "" leaves an empty label, which Player.Show skips.
        label.text = text;
        return label;
    }

    static GameObject Renderer(string name, GameObject parent)
    {
        GameObject go = Obj(name, parent);
        go.AddComponent<SpriteRenderer>();
        return go;
    }

    /// <summary>Sets a script's field by name, as the scene file does.</summary>
    static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    /// <summary>The script's public method by name, as the scene file binds it.</summary>
    static T Bind<T>(object script, string method) where T : Delegate => (T)Delegate.CreateDelegate(typeof(T), script, method);
}
