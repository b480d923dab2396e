/*
 * Assembles the whole object tree in code and returns its root: manager objects directly under it,
 * an inactive holder of item templates, and a Canvas whose children are the screens, each a UIItem
 * registered with the Canvas's UIControle. Each screen's scripts are made through Fill, which
 * gives their public text, button, image, input-field and object fields a child of the same name.
 * The references the scripts share are then assigned by hand, and button clicks get persistent
 * listeners through UnityEventTools. Budui and Card compose the nested troop items and roster
 * cards from the same helpers, and Find resolves a slash-separated path of the names given here.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scene that the engine would load (shared/scene.md): the objects that the
/// scripts find, the fields the inspector filled and the buttons it wired. The host's part only.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// The order sets each screen's x offset and its place in the Canvas UIControle's list; the
    /// names are both object names and the strings the menu buttons pass to setCurrentUIByName.
    /// </summary>
    static readonly string[] screens = { "battle", "createRole", "jiangkuManage", "zhanyi", "zhaojiang", "FuliManage", "chongzhi", "set" };

    /// <summary>
    /// timeUrl goes into NetWorkTime.url unchanged, and the returned root holds every object built
    /// here.
    /// </summary>
    public static GameObject Build(string timeUrl)
    {
        GameObject root = new GameObject("root");
        Transform r = root.transform;

        MSGManage msg = Add<MSGManage>("MSGManage", r);
        NetWorkTime time = Add<NetWorkTime>("NetWorkTime", r);
        time.url = timeUrl;
        FixedTimeCallback daily = Add<FixedTimeCallback>("FixedTimeCallback", r);
        Add<PlatformSet>("PlatformSet", r);
        YPAds ads = Add<YPAds>("YPAds", r);
        AudioSource bgm = Add<AudioSource>("bgm", r);

        // Prefabs and temporary items sit under an inactive holder, so that nothing finds them.
        GameObject prefabs = Child("prefabs", r);
        prefabs.SetActive(false);
        msg.preMSG = Child("msg", prefabs.transform);
        // The popup template carries its own MSGManage whose text points at the template's own
        // child, so a copy made by Instantiate gets that reference remapped to the copy's child.
        MSGManage popup = msg.preMSG.AddComponent<MSGManage>();
        popup.text = Txt("text", msg.preMSG.transform);
        Jiangku_buduiItem card = Card(prefabs.transform);
        BuduiItem die = Budui("buduiItem_die", prefabs.transform);
        // die sits in the inactive holder and is also switched off itself; below it is put into
        // every troop slot of the player's army.
        die.gameObject.SetActive(false);
        List<BuduiItem> tmps = new List<BuduiItem>();
        // Eleven templates named buduiItem_tmp (1) to buduiItem_tmp (11); this one list object is
        // later handed to all three recruit items.
        for (int i = 0; i < 11; i++) tmps.Add(Budui($"buduiItem_tmp ({i + 1})", prefabs.transform));
        BuduiItem fuliTmp = Budui("fuli_tmp", prefabs.transform);

        Canvas canvas = Add<Canvas>("Canvas", r);
        Transform c = canvas.transform;
        UIControle ui = canvas.gameObject.AddComponent<UIControle>();
        msg.parentTra = c;
        Dictionary<string, Transform> s = new Dictionary<string, Transform>();
        for (int i = 0; i < screens.Length; i++)
        {
            UIItem item = Add<UIItem>(screens[i], c);
            // Screens sit 2000 units apart on x: battle at 2000, createRole at 4000, and so on up
            // to set at 16000.
            item.transform.position = new Vector3(2000 * (i + 1), 0, 0);
            ui.uiItems.Add(item);
            // s maps each screen name to its transform, so the sections below parent their scripts
            // by name, as in s["zhaojiang"].
            s[screens[i]] = item.transform;
        }

        // Loading panel: what currentUI shows while no screen is current.
        LoadManage load = Fill(Add<LoadManage>("loading", c));
        ui.emptyitem = load.gameObject.AddComponent<UIItem>();
        // The loading text starts at 0%, while the other Text children that Fill makes start
        // empty.
        load.num_txt.text = "0%";

        // Battle screen.
        Transform b = s["battle"];
        MainUIData main = Fill(Add<MainUIData>("MainUIData", b));
        main.zhujiang = Budui("zhujiang", b);
        // zhujiang is built inactive, and the same object becomes the player's army's zhujiang,
        // which is why the slot loop below skips that field.
        main.zhujiang.gameObject.SetActive(false);
        BattleControl battle = Add<BattleControl>("battleControl", b);
        NeizhengManage neizheng = battle.gameObject.AddComponent<NeizhengManage>();
        Jundui wufang = Add<Jundui>("wufang_JD", b);
        Jundui difang = Add<Jundui>("difang_JD", b);
        wufang.zhujiang = main.zhujiang;
        // Type.GetFields lists public fields only, so each public BuduiItem field of Jundui other
        // than zhujiang is treated as a troop slot: the player's army points every slot at the one
        // die item, while the enemy army gets a new inactive item per slot, named after the field
        // and placed under difang_JD.
        foreach (FieldInfo f in typeof(Jundui).GetFields())
        {
            if (f.FieldType != typeof(BuduiItem) || f.Name == "zhujiang") continue;
            f.SetValue(wufang, die);
            BuduiItem slot = Budui(f.Name, difang.transform);
            slot.gameObject.SetActive(false);
            f.SetValue(difang, slot);
        }
        InitJundui_player player = Add<InitJundui_player>("InitJundui_player", b);
        player.jundui = wufang;
        player.buduiItem_die = die;
        foreach (FieldInfo f in typeof(InitJundui_player).GetFields())
        {
            // Each public BuduiItem_display field of InitJundui_player gets its own filled
            // display, named after the field.
            if (f.FieldType == typeof(BuduiItem_display)) f.SetValue(player, Display(f.Name, player.transform));
        }
        TextControl log = Add<TextControl>("TextControl", b);
        log.isPrint = true;
        // Twenty Text lines, line (1) to line (20), kept in content_texts in that order.
        for (int i = 0; i < 20; i++) log.content_texts.Add(Txt($"line ({i + 1})", log.transform));
        log.scrollbar = Add<Scrollbar>("scrollbar", log.transform);
        ZhanYiManage zhanyi = Fill(Add<ZhanYiManage>("ZhanYiManage", b));

        // The chained assignments hand the same two armies, MainUIData and TextControl to
        // BattleControl, NeizhengManage and ZhanYiManage, so all three act on one shared state.
        battle.wufang_JD = neizheng.wufang_JD = zhanyi.wufang_JD = wufang;
        battle.difang_JD = neizheng.difang_JD = zhanyi.difang_JD = difang;
        battle.mainui = neizheng.mainui = zhanyi.mainui = main;
        battle.textControl = neizheng.textControl = zhanyi.textControl = log;
        neizheng.battleControl = zhanyi.battleControl = battle;
        battle.jundui_Player = player;
        battle.zhanYiManage = zhanyi;
        battle.bgsource = bgm;
        load.battleControl = battle;

        // Character creation, disabled until the first game asks for it.
        CreateRoleManage create = Fill(Add<CreateRoleManage>("CreateRoleManage", s["createRole"]));
        create.enabled = false;
        create.neizheng_junshi_txt.text = "内政:0 军事:0";
        // The sprite order qibing, daodunbing, qiangbing, gongbing matches Budui and the roster
        // tabs below, where tab i has jiangtype i + 1.
        create.logos = new[] { new Sprite("qibing"), new Sprite("daodunbing"), new Sprite("qiangbing"), new Sprite("gongbing") };
        create.battleControl = battle;
        create.mainUI = main;
        load.createRoleManage = create;

        // Roster, with one tab a troop type.
        JiangkuManage jiangku = s["jiangkuManage"].gameObject.AddComponent<JiangkuManage>();
        player.jiangkuManage = jiangku;
        // A second UIControle, on the roster object, switches the four troop tabs separately from
        // the Canvas one.
        UIControle tabs = jiangku.gameObject.AddComponent<UIControle>();
        string[] tabNames = { "ku_qibings", "ku_daodunbings", "ku_qiangbings", "ku_gongbings" };
        for (int i = 0; i < 4; i++)
        {
            UIItem tab = Add<UIItem>(tabNames[i], jiangku.transform);
            tab.transform.position = new Vector3(2000 * (i + 1), 0, 0);
            tabs.uiItems.Add(tab);
            InitJianku init = tab.gameObject.AddComponent<InitJianku>();
            init.jiangtype = i + 1;
            init.prebJiang = card.gameObject;
            // Each tab's list goes under Viewport/Content, and that Content object is also stored
            // on JiangkuManage.
            init.content = Child("Content", Child("Viewport", tab.transform).transform);
            // Field names come from the tab name: ku_qibings gives initJianku_qibings here and
            // ku_qibings_content next; a name with no such public field makes GetField return null
            // and SetValue throw.
            typeof(JiangkuManage).GetField("initJianku_" + tabNames[i].Substring(3)).SetValue(jiangku, init);
            typeof(JiangkuManage).GetField(tabNames[i] + "_content").SetValue(jiangku, init.content);
            Button tabButton = Btn("tab_" + tabNames[i], jiangku.transform);
            // The bound argument is the tab's own name, so clicking tab_ku_gongbings makes
            // ku_gongbings current.
            UnityEventTools.AddStringPersistentListener(tabButton.onClick, tabs.setCurrentUIByName, tabNames[i]);
        }

        // Campaigns.
        ZhanyiSet set = Add<ZhanyiSet>("ZhanyiSet", s["zhanyi"]);
        // One campaign item per data row of sheet1, numbered from 1; only the first has
        // default_select_btn_interable set.
        for (int i = 1; i <= Excel.sheet1.instanse.datas.Count; i++)
        {
            ZhanyiItem item = Fill(Add<ZhanyiItem>($"zhanyiItem ({i})", set.transform));
            item.default_select_btn_interable = i == 1;
            set.zhanyiItems.Add(item);
        }

        // The draw panel, shown over the screens.
        ChoujiangPlane plane = Add<ChoujiangPlane>("ChoujiangPlane", c);
        plane.Ok_btn = Btn("Ok_btn", plane.transform);
        for (int i = 0; i < 10; i++) plane.buduiItem_Displays.Add(Display($"display ({i + 1})", plane.transform));
        // The panel is switched off after its children exist, so the Ok button and the ten
        // displays start hidden along with it.
        plane.gameObject.SetActive(false);

        // Recruiting: one draw each, and the ten-draw of the third.
        string[] costs = { "白银100", "白银300", "白银900" };
        string[] odds = { "★★★武将获得几率70% ★★★★武将获得几率25% ★★★★★武将获得几率5%", "★★★武将获得几率40% ★★★★武将获得几率45% ★★★★★武将获得几率15%", "★★★武将获得几率70% ★★★★武将获得几率25% ★★★★★武将获得几率5%" };
        for (int i = 0; i < 3; i++)
        {
            ZhaoJianitem item = Fill(Add<ZhaoJianitem>($"zhaoJianitem ({i + 1})", s["zhaojiang"]));
            item.cost_txt.text = costs[i];
            item.content_txt.text = odds[i];
            item.choujiangPlane = plane;
            item.buduiItem_tmps = tmps;
            item.chou10_btn.gameObject.SetActive(false);
        }

        // Welfare.
        FuliItem[] fuli = new FuliItem[7];
        for (int i = 1; i <= 6; i++)
        {
            fuli[i] = Fill(Add<FuliItem>("Fuli" + i, s["FuliManage"]));
            fuli[i].zhanYiManage = zhanyi;
            fuli[i].tmpbuduiItem = fuliTmp;
            fuli[i].choujiangPlane = plane;
            // Fuli1 to Fuli3 take 月卡, 月卡双倍 and 广告福利 from the array by index, whose first entry is
            // never used; Fuli4 to Fuli6 get (i - 3) * 100, giving 100元宝, 200元宝 and 300元宝.
            fuli[i].title_txt.text = i >= 4 ? $"{(i - 3) * 100}元宝" : new[] { "", "月卡", "月卡双倍", "广告福利" }[i];
            // All six welfare items listen to the daily callback of FixedTimeCallback.
            UnityEventTools.AddPersistentListener(daily.oncallback, fuli[i].ondaycallback);
        }
        fuli[1].jiangli_txt.text = "白银100";
        fuli[2].jiangli_txt.text = "白银10";
        // Only Fuli3 is tied to the ads object: its claim button asks for a rewarded video, and
        // the video's ready and complete events call back into that same item.
        UnityEventTools.AddPersistentListener(fuli[3].lingqu_btn.onClick, ads.ShowRewardedVideo);
        UnityEventTools.AddPersistentListener(ads.onVideoComplete, fuli[3].onAdsReWard);
        UnityEventTools.AddPersistentListener(ads.onVideoReady, fuli[3].onloadRewardedVideo);
        Fill(Add<FuliMa>("FuliMa", s["FuliManage"]));

        // Recharge items: each purchase button buys its item through the store stand-in.
        ChongZhiItem gold = Fill(Add<ChongZhiItem>("chongzhi (1)", s["chongzhi"]));
        gold.song_huangjin_img.sprite = new Sprite("6元60元宝");
        gold.song_baiyin_txt.text = "白银100";
        ChongZhiItem yueka = Fill(Add<ChongZhiItem>("yueka", s["chongzhi"]));
        yueka.song_huangjin_img.sprite = new Sprite("30元300元宝");
        yueka.song_baiyin_txt.text = "白银0";
        // yueka is linked to Fuli1, the item titled 月卡.
        yueka.yueKanFuliItem = fuli[1];
        // Each lambda captures its own item and passes that object's name, chongzhi (1) or yueka,
        // to Store.Buy along with that item's own completion method.
        UnityEventTools.AddPersistentListener(gold.cost_btn.onClick, () => Store.Buy(gold.name, gold.onpurchaseComplete));
        UnityEventTools.AddPersistentListener(yueka.cost_btn.onClick, () => Store.Buy(yueka.name, yueka.onpurchaseComplete_yueka));

        // Sound setting.
        SetItem sound = Add<SetItem>("sound", s["set"]);
        sound.open_state = Add<BtnState>("open", sound.transform);
        sound.open_state.close_go = Txt("close_go", sound.open_state.transform, "×").gameObject;
        sound.close_state = Add<BtnState>("close", sound.transform);
        sound.close_state.close_go = Txt("close_go", sound.close_state.transform, "×").gameObject;
        // The argument is fixed at wiring time: open_btn always sets state to true and close_btn
        // always sets it to false.
        UnityEventTools.AddBoolPersistentListener(Btn("open_btn", sound.transform).onClick, v => sound.state = v, true);
        UnityEventTools.AddBoolPersistentListener(Btn("close_btn", sound.transform).onClick, v => sound.state = v, false);
        battle.soundSet = sound;

        // Menu buttons switch screens.
        Transform menu = Child("menu", c).transform;
        foreach (string screen in screens)
        {
            // createRole gets no menu button, so seven buttons are made, each named after its
            // screen plus _btn, such as zhaojiang_btn.
            if (screen == "createRole") continue;
            UnityEventTools.AddStringPersistentListener(Btn(screen + "_btn", menu).onClick, ui.setCurrentUIByName, screen);
        }

        // Starts after LoadManage, which listens to it.
        Add<OnFirstGame>("OnFirstGame", r);
        return root;
    }

    /// <summary>The object at a path such as "root/Canvas/battle", active or not.</summary>
    public static GameObject Find(string path)
    {
        // Only the first name goes through GameObject.Find; every later name is matched among the
        // direct children by exact name, and the first match wins when names repeat.
        string[] names = path.Split('/');
        GameObject root = GameObject.Find(names[0]);
        Transform t = root == null ? null : root.transform;
        for (int i = 1; i < names.Length && t != null; i++)
        {
            Transform next = null;
            for (int k = 0; k < t.childCount && next == null; k++)
            {
                if (t.GetChild(k).name == names[i]) next = t.GetChild(k);
            }
            // A missing name leaves t null, which ends the loop and makes the result null; for
            // root/Canvas/battle the walk goes root, then its child Canvas, then Canvas's child
            // battle.
            t = next;
        }
        return t == null ? null : t.gameObject;
    }

    static GameObject Child(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        // Each new object is parented at once, so the name paths that Find walks follow the names
        // given here.
        go.transform.SetParent(parent);
        return go;
    }

    static T Add<T>(string name, Transform parent) where T : Component => Child(name, parent).AddComponent<T>();

    static Text Txt(string name, Transform parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    static Button Btn(string name, Transform parent) => Add<Button>(name, parent);

    /// <summary>
    /// Gives every unset text, button, image, input field and object field a child of that name,
    /// as the inspector would; plain objects (markers and panels) start inactive.
    /// </summary>
    static T Fill<T>(T component) where T : Component
    {
        // GetFields with no flags lists public fields only, and a field already set, such as those
        // Card assigns before its final Fill, is left as it is.
        foreach (FieldInfo f in component.GetType().GetFields())
        {
            if (f.GetValue(component) != null) continue;
            Transform p = component.transform;
            // Types are compared exactly, so a field declared as a subclass or base class of these
            // types is not filled.
            if (f.FieldType == typeof(Text)) f.SetValue(component, Txt(f.Name, p));
            else if (f.FieldType == typeof(Button)) f.SetValue(component, Btn(f.Name, p));
            else if (f.FieldType == typeof(Image)) f.SetValue(component, Add<Image>(f.Name, p));
            else if (f.FieldType == typeof(InputField)) f.SetValue(component, Add<InputField>(f.Name, p));
            else if (f.FieldType == typeof(GameObject))
            {
                GameObject go = Child(f.Name, p);
                go.SetActive(false);
                f.SetValue(component, go);
            }
        }
        return component;
    }

    static BuduiItem Budui(string name, Transform parent)
    {
        // Fill runs first, so the item's texts exist before they get their starting values below.
        BuduiItem item = Fill(Add<BuduiItem>(name, parent));
        item.bing_txt.text = "0/0";
        item.exp_txt.text = "0%";
        foreach (string n in new[] { "qibing", "daodunbing", "qiangbing", "gongbing" }) item.logo_bingzhong_sprites.Add(new Sprite(n));
        item.gongFang = Fill(Add<GongFang>("gongFang", item.transform));
        // The equipment fields are not of a type that Fill handles, so each is built here as a
        // filled ZhuangbeiItem owned by this item and stored in the BuduiItem field of the same
        // name.
        foreach (string n in new[] { "weapon", "shield", "need_weapon", "need_shield" })
        {
            ZhuangbeiItem zb = Fill(Add<ZhuangbeiItem>(n, item.transform));
            zb.owner = item;
            typeof(BuduiItem).GetField(n).SetValue(item, zb);
        }
        return item;
    }

    static BuduiItem_display Display(string name, Transform parent) => Fill(Add<BuduiItem_display>(name, parent));

    static Jiangku_buduiItem Card(Transform parent)
    {
        Jiangku_buduiItem card = Add<Jiangku_buduiItem>("Jiangku_buduiItem", parent);
        StarDisplay stars = Add<StarDisplay>("starDisplay", card.transform);
        // StarLogo_6, StarLogo_8 and StarLogo_10 get 4, 5 and 6 sprites respectively, named like
        // StarLogo_10_0 to StarLogo_10_5.
        int[] counts = { 4, 5, 6 };
        string[] logos = { "StarLogo_6", "StarLogo_8", "StarLogo_10" };
        for (int i = 0; i < 3; i++)
        {
            StarLogo logo = Fill(Add<StarLogo>(logos[i], stars.transform));
            for (int k = 0; k < counts[i]; k++) logo.sprites.Add(new Sprite($"{logos[i]}_{k}"));
            typeof(StarDisplay).GetField(logos[i]).SetValue(stars, logo);
        }
        card.starDisplay = stars;
        card.buduiItem = Budui("buduiItem", card.transform);
        card.starData = Fill(Add<StarData>("numbers", card.transform));
        card.materialVerticalLayoutGroup = Add<VerticalLayoutGroup>("material", card.transform);
        card.materialContentSizeFitter = card.materialVerticalLayoutGroup.gameObject.AddComponent<ContentSizeFitter>();
        // Fill comes last, so only the card's fields still null after the assignments above get
        // new children.
        return Fill(card);
    }
}
