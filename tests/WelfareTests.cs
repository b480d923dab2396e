/*
 * Drives the welfare panel, the reward-code field and the recharge items through scripted clicks
 * and simulated time, then checks currency totals, popup texts and button states. Most tests start
 * from Game.NewPlayer, open the panel with Open, and reach items by scene path under Fuli. In
 * these tests, Store.paid decides whether a purchase click grants anything. Time moves only
 * through Host.Frame, Host.Run and NetWorkTime fields, so day-based behaviour is reached by
 * back-dating YueKaTime or raising adjust_hour, then calling ondaycallback or running frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Welfare, reward codes and recharge through the store stand-in.</summary>
public class WelfareTests
{
    /// <summary>
    /// Scene path prefix of the welfare panel; Item(1) resolves root/Canvas/FuliManage/Fuli1.
    /// </summary>
    const string Fuli = "root/Canvas/FuliManage/";

    static FuliItem Item(int n) => Game.Find<FuliItem>(Fuli + "Fuli" + n);

    /// <summary>
    /// Clicks the battle menu before the welfare button, then advances one frame before callers
    /// read item texts or button states.
    /// </summary>
    static void Open()
    {
        Game.Click("root/Canvas/menu/battle_btn");
        Game.Click("root/Canvas/menu/FuliManage_btn");
        Host.Frame();
    }

    [Fact]
    public void The_monthly_card_counts_down_and_pays_its_silver_once_a_day()
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        Open();
        Assert.False(Item(1).lingqu_btn.interactable);

        // Without Store.paid, the card purchase click grants no gold, and the claim button stays
        // disabled.
        Game.Click("root/Canvas/chongzhi/yueka/cost_btn");
        Assert.Equal(0, main.huangjin);
        Open();
        Assert.False(Item(1).lingqu_btn.interactable);

        // Once paid, the card grants 300 gold at once and shows 30 of 30 days; claiming pays 100
        // silver, and a second click on the same day returns false.
        Store.paid = true;
        Game.Click("root/Canvas/chongzhi/yueka/cost_btn");
        Assert.Equal(300, main.huangjin);
        Assert.Contains("月卡办理成功，获得 300元宝", Game.Popups());
        Open();
        Assert.Equal("剩余天数:30/30天", Item(1).desc_txt.text);
        Assert.True(Game.Click(Fuli + "Fuli1/lingqu_btn"));
        Assert.Equal(100, main.baiyi);
        Assert.False(Game.Click(Fuli + "Fuli1/lingqu_btn"));
        Open();
        Assert.False(Item(1).lingqu_btn.interactable);

        // Back-dating the purchase by 31 days and firing the day callback brings the count to 0 of
        // 30, which keeps claiming disabled.
        Item(1).YueKaTime = Game.Get<NetWorkTime>().time.AddDays(-31);
        Item(1).ondaycallback();
        Open();
        Assert.Equal("剩余天数:0/30天", Item(1).desc_txt.text);
        Assert.False(Item(1).lingqu_btn.interactable);
    }

    [Fact]
    public void Campaign_welfare_pays_ten_a_cleared_campaign_plus_ten_and_double_with_the_card()
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        // Two selectable campaign items count as two cleared campaigns, so the claim pays 2*10+10
        // = 30 silver.
        Game.Find<ZhanyiItem>("root/Canvas/zhanyi/ZhanyiSet/zhanyiItem (2)").select_btn_interable = true;
        Game.Find<ZhanyiItem>("root/Canvas/zhanyi/ZhanyiSet/zhanyiItem (3)").select_btn_interable = true;
        Open();
        Assert.Equal("累计完成战役2个", Item(2).desc_txt.text);
        Assert.True(Game.Click(Fuli + "Fuli2/lingqu_btn"));
        Assert.Equal(30, main.baiyi);
        Assert.False(Game.Click(Fuli + "Fuli2/lingqu_btn"));

        // Completing the card purchase directly skips the store; after the day callback the same
        // two campaigns pay double, (2*10+10)*2 = 60, taking silver from 30 to 90.
        Game.Find<ChongZhiItem>("root/Canvas/chongzhi/yueka").onpurchaseComplete_yueka();
        Item(2).ondaycallback();
        Open();
        Assert.True(Game.Click(Fuli + "Fuli2/lingqu_btn"));
        Assert.Equal(90, main.baiyi);
        Assert.Contains("闯关福利+60白银", Game.Popups());

        // With every item selectable, the shown count is one less than the list size.
        foreach (ZhanyiItem item in Game.Get<ZhanyiSet>().zhanyiItems) item.select_btn_interable = true;
        Open();
        Assert.Equal($"累计完成战役{Game.Get<ZhanyiSet>().zhanyiItems.Count - 1}个", Item(2).desc_txt.text);
    }

    [Fact]
    public void An_ad_pays_one_to_seven_silver_and_the_button_returns_with_the_next_video_ten_a_day()
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        Open();
        FuliItem ad = Item(3);
        Assert.Equal("剩余观看广告次数10/10", ad.jiangli_txt.text);
        // Each of the ten views pays 1 to 7 silver, disables the button and lowers the counter;
        // after 10.5 seconds the button returns only while views remain.
        for (int i = 1; i <= 10; i++)
        {
            int before = main.baiyi;
            Assert.True(Game.Click(Fuli + "Fuli3/lingqu_btn"));
            Assert.InRange(main.baiyi - before, 1, 7);
            Assert.Equal($"剩余观看广告次数{10 - i}/10", ad.jiangli_txt.text);
            Assert.False(ad.lingqu_btn.interactable);
            Host.Run(10.5f);
            Assert.Equal(i < 10, ad.lingqu_btn.interactable);
        }
    }

    [Fact]
    public void Gold_buys_a_five_star_general_three_times_a_day()
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        // 2000 gold covers three draws of 100 each (2000 to 1700), then items 5 and 6 together
        // cost 500 more, ending at 1200.
        main.huangjin = 2000;
        Open();
        ChoujiangPlane plane = Game.Find<ChoujiangPlane>("root/Canvas/ChoujiangPlane");
        for (int i = 0; i < 3; i++)
        {
            int cards = Game.Roster().Values.Sum();
            Assert.True(Game.Click(Fuli + "Fuli4/lingqu_btn"));
            Assert.Equal(cards + 1, Game.Roster().Values.Sum());
            BuduiItem shown = plane.buduiItem_Displays[0].buduiItem;
            Assert.Equal(5, shown.minStar);
            Host.Frame();
        }
        Assert.Equal(1700, main.huangjin);
        // A fourth draw on the same day is refused.
        Assert.False(Game.Click(Fuli + "Fuli4/lingqu_btn"));

        Assert.True(Game.Click(Fuli + "Fuli5/lingqu_btn"));
        Assert.True(plane.buduiItem_Displays[0].buduiItem.jiangling_rowdata.col_5 > 95);
        Assert.True(Game.Click(Fuli + "Fuli6/lingqu_btn"));
        Assert.True(plane.buduiItem_Displays[0].buduiItem.jiangling_rowdata.col_4 > 95);
        Assert.Equal(1200, main.huangjin);
    }

    [Fact]
    public void The_daily_callback_resets_every_welfare_item_once_a_day()
    {
        Game.NewPlayer();
        Open();
        // A clickTime of 2 survives three seconds of running; raising adjust_hour by 24 moves to
        // the next day, so the next frames zero every item, and a later 2 survives, so the reset
        // runs once per day change.
        for (int i = 1; i <= 6; i++) Item(i).clickTime = 2;
        Host.Run(3);
        Assert.Equal(2, Item(4).clickTime);
        Game.Get<NetWorkTime>().adjust_hour = 24;
        Host.Run(2);
        for (int i = 1; i <= 6; i++) Assert.Equal(0, Item(i).clickTime);
        Item(4).clickTime = 2;
        Host.Run(3);
        Assert.Equal(2, Item(4).clickTime);
    }

    [Fact]
    public void A_reward_code_is_upper_cased_and_granted_once()
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        Open();
        // Typed input is upper-cased; the first claim adds 100 silver and 100 gold, and a repeat
        // claim is refused without paying again.
        Game.Type(Fuli + "FuliMa/ma_input", "izfudtycycyclautga");
        Assert.Equal("IZFUDTYCYCYCLAUTGA", Game.Find<InputField>(Fuli + "FuliMa/ma_input").text);
        Assert.True(Game.Click(Fuli + "FuliMa/liangqu_btn"));
        Assert.Equal(100, main.baiyi);
        Assert.Equal(100, main.huangjin);
        Assert.Contains("获得得 白银100 黄金100", Game.Popups());

        Game.Click(Fuli + "FuliMa/liangqu_btn");
        Assert.Contains("福利ID无法重复使用", Game.Popups());
        Assert.Equal(100, main.baiyi);
        // A 22-character entry is cut to 18 characters, and an unknown code is rejected.
        Game.Type(Fuli + "FuliMa/ma_input", "nosuchcodeatallxxxxxxx");
        Assert.Equal(18, Game.Find<InputField>(Fuli + "FuliMa/ma_input").text.Length);
        Game.Click(Fuli + "FuliMa/liangqu_btn");
        Assert.Contains("无效福利ID", Game.Popups());
    }

    [Fact]
    public void A_recharge_adds_the_gold_and_silver_that_the_item_shows()
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        // Unpaid, the click still returns true but grants nothing and shows no popup.
        Assert.Equal(6, Game.Find<ChongZhiItem>("root/Canvas/chongzhi/chongzhi (1)").cost);
        Assert.True(Game.Click("root/Canvas/chongzhi/chongzhi (1)/cost_btn"));
        Assert.Equal(0, main.huangjin);
        Assert.Equal(0, main.baiyi);
        Assert.Empty(Game.Popups());

        Store.paid = true;
        Game.Click("root/Canvas/chongzhi/chongzhi (1)/cost_btn");
        Assert.Equal(60, main.huangjin);
        Assert.Equal(100, main.baiyi);
        Assert.Contains("获得 60元宝  100白银", Game.Popups());
    }

    [Fact]
    public void The_monthly_card_can_be_bought_once_time_has_arrived_and_not_again_while_it_runs()
    {
        // Uses Game.Start rather than NewPlayer; after five seconds of running the card button is
        // usable.
        Game.Start();
        Button buy = Game.Find<Button>("root/Canvas/chongzhi/yueka/cost_btn");
        Host.Run(5);
        Assert.True(buy.interactable);

        Store.paid = true;
        Game.Click("root/Canvas/chongzhi/yueka/cost_btn");
        // After a paid purchase, a restart keeps the running card, so the buy button stays
        // disabled.
        Game.Restart();
        Host.Run(5);
        Assert.False(Game.Find<Button>("root/Canvas/chongzhi/yueka/cost_btn").interactable);
    }
}
