// The host: does what the engine and the main scene file would. It builds the main scene with its
// inspector fields, activates it, runs a frame and prints the screen; then each typed line
// "<object> <method> [arg]" goes to that object, a second passes and the screen is printed again.
using System;
using UnityEngine;

public class MainScene
{
    /// <summary>
    /// The root of the scene built last; Build destroys it before making a new one, so only one
    /// scene is alive at a time.
    /// </summary>
    static GameObject lastRoot;
    public GameObject root;

    public static MainScene Build()
    {
        // A scene loaded before this one is gone.
        if (lastRoot != null) UnityEngine.Object.Destroy(lastRoot);
        MainScene scene = new MainScene();
        // The root is also stored in lastRoot here, so the next Build finds it.
        GameObject root = scene.root = lastRoot = new GameObject("MainScene");
        // Every component below is added while the root is inactive, and Run activates it.
        // gameManager's Awake reads the data that SaveDataManager's Awake creates, so those two
        // must wake in that order.
        root.SetActive(false);

        Add<SaveDataManager>(root, "SaveDataManager");
        Add<gameManager>(root, "GameManager");
        Add<logicManager>(root, "LogicManager");
        TeachManager teach = Add<TeachManager>(root, "TeachManager");
        // TeachManager indexes guides by TeachType_Guide. This single entry is index 0,
        // Suit_getSkill, and it stays hidden until CheckShowGuideTeach opens it.
        teach.guides = new[] { Add(teach.gameObject, "SuitSkillGuide", false) };

        GameObject ui = Add(root, "UIRoot");
        UIManagerForMainScene main = ui.AddComponent<UIManagerForMainScene>();
        // Both number labels need a TweenScale, because ShowNum looks one up whenever it is asked
        // to tween.
        main.coinNum = Label(ui, "CoinLabel", "0");
        main.coinNum.gameObject.AddComponent<TweenScale>();
        main.gemNum = Label(ui, "GemLabel", "0");
        main.gemNum.gameObject.AddComponent<TweenScale>();
        main.gemShop = Add(ui, "GemShop", false);
        main.coinShop = Add(ui, "CoinShop", false);
        main.rewardMulti = Add<RewardMulti>(ui, "RewardMulti", false);
        main.dailyMissionIcon = Add(ui, "DailyMissionIcon");
        main.dailyMissionIcon.AddComponent<TweenPosition>().enabled = false;
        main._missionProgressShow = Add<UISlider>(main.dailyMissionIcon, "MissionProgress");
        // The badge text is the count of unfinished missions, which UpdateUnFinishedMissionShow
        // writes.
        main.numDailyMissions = Label(Add(main.dailyMissionIcon, "Badge"), "NumDailyMissions", "");
        GameObject redDot = Add(ui, "FundRedDot", false);

        foundationControl fund = main.foundation = Add<foundationControl>(ui, "FundPanel", false);
        fund.grid = Add<UIGrid>(fund.gameObject, "Grid");
        fund.buylabel = Label(fund.gameObject, "PriceLabel", "20");
        fund.btn_buy = Add(fund.gameObject, "BuyButton");
        // The fund panel's red dot lives directly under UIRoot, not inside the fund panel.
        fund.foundationMsg = redDot;
        FoundationSingle unit = Add<FoundationSingle>(fund.gameObject, "UnitTemplate", false);
        fund.unit = unit.gameObject;
        unit.btn_get = Add(unit.gameObject, "GetButton");
        unit.btn_get.AddComponent<UISprite>().spriteName = "btn_get";
        unit.btn_get.AddComponent<Collider>();
        // These three children match the names in FoundationSingle's comment on btn_get: claim,
        // claimed and level not reached.
        Label(unit.btn_get, "label", "领取");
        Label(unit.btn_get, "label1", "已领取");
        Label(unit.btn_get, "label11", "等级未达到");
        unit.levelLabel = Label(unit.gameObject, "Level", "");
        unit.countLabel = Label(unit.gameObject, "Count", "");
        unit.icon = Add<UISprite>(unit.gameObject, "Icon");

        dailyMissionScreenManager mission = main.dailyMission = Add<dailyMissionScreenManager>(ui, "DailyMission", false);
        GameObject unfinished = Add(mission.gameObject, "Unfinished");
        mission.missionInfo = Label(unfinished, "MissionInfo", "");
        mission.currentNum = Add(unfinished, "CurrentNum").transform;
        mission.totalNum = Add(unfinished, "TotalNum").transform;
        mission.currMissionIdxNum = Add(unfinished, "MissionIdx").transform;
        mission.totalMissionNum = Add(unfinished, "MissionTotal").transform;
        mission.rewardIcon = Add<UISprite>(unfinished, "RewardIcon");
        mission.rewardNum = Add<number>(unfinished, "RewardNum");
        mission.rewardIcon2 = Add<UISprite>(unfinished, "RewardIcon2", false);
        mission.rewardNum2 = Add<number>(unfinished, "RewardNum2", false);
        mission.progressBar = Add<UISlider>(unfinished, "ProgressBar");
        mission.reward = Add<Reward>(mission.gameObject, "Reward");
        mission.unFinishedWidgets = new[] { unfinished };
        mission.finishedWidgets = new[] { Label(Add(mission.gameObject, "Finished", false), "FinishedLabel", Words.FinishDailyMission).gameObject };

        main.vote = Add<Vote>(ui, "VoteWindow", false);
        main.vote.gameObject.AddComponent<TweenScale>();

        collectionScreenManager collection = Add<collectionScreenManager>(ui, "Collection", false);
        collection.collectionSuitManager = Add<CollectionSuitManager>(collection.gameObject, "Suits");
        collection.collectionSuitManager.suitLabels = new UILabel[9];
        // The nine labels are indexed by SuitUnit.id, so suit ids run from 0 to 8.
        for (int i = 0; i < 9; i++) collection.collectionSuitManager.suitLabels[i] = Label(collection.collectionSuitManager.gameObject, "Suit" + i, "0");
        collection.collectionMonsterManager = Add<CollectionMonsterManager>(collection.gameObject, "Monsters");
        // There is one child per MonsterType name, in enum order, so index (int)type reaches the
        // right icon: Bear 0, Snake 1, Bat 2.
        collection.collectionMonsterManager.monsters = Array.ConvertAll(Enum.GetNames(typeof(MonsterType)), n => Add(collection.collectionMonsterManager.gameObject, n));
        startCollectionItems pages = Add<startCollectionItems>(collection.gameObject, "Pages");
        pages.itemBars = new GameObject[3];
        pages.lights = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            pages.itemBars[i] = Add(pages.gameObject, "Page" + i);
            pages.lights[i] = Add(pages.gameObject, "Light" + i);
        }
        pages.leftValidButton = Add(pages.gameObject, "LeftArrow");
        pages.rightalidButton = Add(pages.gameObject, "RightArrow");

        numIcon icon = Add<numIcon>(ui, "NumIcon");
        icon.icons = new[] { Add(icon.gameObject, "IconFew"), Add(icon.gameObject, "IconSome"), Add(icon.gameObject, "IconMany") };
        Label(ui, "ArabicLabel", "مرحبا").gameObject.AddComponent<abraicFucking>();

        // Starts active: its Awake hides it.
        Tooltip tip = Add<Tooltip>(root, "Tooltip");
        tip.gameObject.AddComponent<TweenScale>();
        tip.gameObject.AddComponent<SetAndClearCurrWindow>();
        tip.widgets = Add(tip.gameObject, "Widgets");
        tip.content = Label(tip.widgets, "Content", "");
        tip.button_get = Add(tip.widgets, "GetButton");
        tip.button_tans = Add(tip.widgets, "TransButton");
        tip.button2 = Add(tip.widgets, "Button2");
        tip.buttonFree = Add(tip.button2, "FreeButton");
        tip.tomatoIcon = Add(tip.widgets, "TomatoIcon");
        tip.closeBtn = Add(tip.widgets, "CloseButton");
        tip.easytip = Add(tip.gameObject, "EasyTip", false);
        // EasyTip starts hidden. Its SetText shows it, and its Hide closes the whole Tooltip.
        tip.easytip.AddComponent<EasyTip>().label = Label(tip.easytip, "EasyTipLabel", "");

        GameObject board = Add(root, "Board");
        Add<coinDestroyArea_main_contro>(board, "MainArea").gameObject.AddComponent<Collider>();
        Add<coinDestroyArea_twoFlanks_contro>(board, "FlankArea").gameObject.AddComponent<Collider>();
        Add<coinAllDestroyArea>(board, "MapArea").gameObject.AddComponent<Collider>();
        Add<Collider>(board, "Pusher").gameObject.tag = "pushbox";
        Add<Collider>(board, "Wall").gameObject.tag = "wall";
        // The coins carry Colliders so a typed line can hand one to an area, e.g. "MainArea
        // OnTriggerEnter Coin1" sends Coin1's Collider to MainArea.
        for (int i = 1; i <= 5; i++) Add<Collider>(board, "Coin" + i);
        return scene;
    }

    /// <summary>
    /// This makes a named child of parent with the given active state. Every object the scene
    /// builds goes through this method.
    /// </summary>
    static GameObject Add(GameObject parent, string name, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    static T Add<T>(GameObject parent, string name, bool active = true) where T : Component
    {
        return Add(parent, name, active).AddComponent<T>();
    }

    static UILabel Label(GameObject parent, string name, string text)
    {
        UILabel label = Add<UILabel>(parent, name);
        label.text = text;
        return label;
    }

    /// <summary>Activates the scene and runs its first frame.</summary>
    public void Run()
    {
        root.SetActive(true);
        // Activation comes before the frame, so the whole tree is live when the first frame runs.
        MonoBehaviour.RunFrame(0);
    }

    /// <summary>An object of the scene by name, active or not.</summary>
    public GameObject Find(string name)
    {
        return Find(root.transform, name);
    }

    /// <summary>
    /// The search is depth-first, checking the node itself before its children, and it looks
    /// through inactive objects too. On a duplicate name the first one found wins. For example,
    /// "GetButton" finds the fund row template's button under UIRoot, not the Tooltip's, because
    /// UIRoot is added to the root before Tooltip.
    /// </summary>
    static GameObject Find(Transform t, string name)
    {
        if (t.gameObject.name == name) return t.gameObject;
        for (int i = 0; i < t.childCount; i++)
        {
            GameObject found = Find(t.GetChild(i), name);
            if (found != null) return found;
        }
        return null;
    }

    /// <summary>One typed line: the message goes to the object, then a second passes.</summary>
    public void Execute(string line)
    {
        // The split is capped at three parts, so the argument keeps its spaces. For example,
        // "Tooltip ShowTip No coins Button_toShop" gives the argument "No coins Button_toShop".
        string[] parts = line.Trim().Split(' ', 3);
        GameObject go = Find(parts[0]);
        if (parts.Length < 2 || go == null)
        {
            Console.WriteLine("Type <object> <method> [arg]; no object " + parts[0]);
            return;
        }
        string method = parts[1], arg = parts.Length > 2 ? parts[2] : null;
        // Any argument is also tried as an object name. When nothing has that name, other stays
        // null and the trigger and collision branches are skipped.
        GameObject other = arg == null ? null : Find(arg);
        // Only the exact word "true" activates. Any other argument, or none at all, deactivates.
        if (method == "SetActive") go.SetActive(arg == "true");
        else if (method == "OnTriggerEnter" && other != null) go.SendMessage(method, other.GetComponent<Collider>());
        else if (method == "OnCollisionEnter" && other != null) go.SendMessage(method, new Collision(other));
        else if (method == "ShowTip" && arg.Contains(' ') && Enum.TryParse(arg.Substring(arg.LastIndexOf(' ') + 1), out TooltipType type))
            go.GetComponent<Tooltip>().ShowTip(arg.Substring(0, arg.LastIndexOf(' ')), type);
        else if (int.TryParse(arg, out int n)) go.SendMessage(method, n);
        else go.SendMessage(method, arg);
        // A whole second is stepped, enough for delayed calls such as EasyTip's one-second Hide to
        // be due before the next Print.
        MonoBehaviour.RunFrame(1f);
    }

    /// <summary>Each active object, indented, with its label text, sprite name or slider value.</summary>
    public void Print()
    {
        Print(root.transform, "");
        Console.WriteLine();
    }

    static void Print(Transform t, string indent)
    {
        // An inactive object is skipped along with all its children, so only the visible tree is
        // printed.
        if (!t.gameObject.activeSelf) return;
        string line = indent + t.gameObject.name;
        UILabel label = t.GetComponent<UILabel>();
        UISprite sprite = t.GetComponent<UISprite>();
        UISlider slider = t.GetComponent<UISlider>();
        if (label != null) line += ": " + label.text;
        // Gray is the colour GrayUIController gives a disabled sprite, so the printout marks those
        // sprites.
        if (sprite != null) line += " [" + sprite.spriteName + (sprite.color.Equals(Color.gray) ? ", gray]" : "]");
        // The format keeps at most two decimals, e.g. 0.3333 prints as 0.33 and 1 prints as 1.
        if (slider != null) line += " " + slider.value.ToString("0.##");
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++) Print(t.GetChild(i), indent + "  ");
    }

    static void Main()
    {
        MainScene scene = Build();
        scene.Run();
        scene.Print();
        string line;
        // ReadLine returns null at the end of input, which ends the run.
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "") continue;
            scene.Execute(line);
            scene.Print();
        }
    }
}
