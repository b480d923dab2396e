/*
 * Runs the round loop of home affairs and battles by steering public fields: init_neizheng_func
 * picks a task, timeOfRound is set before running, and the resources on MainUIData are seeded.
 * Results are read from the console output that Game.Run captures. Many assertions match log lines
 * and add up the numbers in them with Sum. Polling loops run in slices up to a cap, so a test ends
 * even if the awaited line never comes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Campaigns and the round loop of home affairs and battles.</summary>
public class RoundTests
{
    const string Campaigns = "root/Canvas/zhanyi/ZhanyiSet/";

    /// <summary>
    /// Adds the first capture group of every match and gives 0 when nothing matches. For example, a
    /// log with 获得了12耐久 and 获得了8耐久 and the pattern 获得了(\d+)耐久 gives 20.
    /// </summary>
    static int Sum(string log, string pattern) => Regex.Matches(log, pattern).Sum(m => int.Parse(m.Groups[1].Value));

    /// <summary>Generals of that level with full troops.</summary>
    static void Train(int level)
    {
        foreach (BuduiItem item in Game.Get<BattleControl>().wufang_JD.GetActiveBuduiItems())
        {
            // All active generals get the same level, so a won battle's experience splits into
            // equal shares.
            item.level = level;
            item.bing = int.MaxValue;
        }
    }

    [Fact]
    public void An_unlocked_campaign_is_selected_and_a_locked_one_cannot_be_clicked()
    {
        Game.NewPlayer();
        Game.Click("root/Canvas/menu/zhanyi_btn");
        ZhanyiItem second = Game.Find<ZhanyiItem>(Campaigns + "zhanyiItem (2)");
        // Item (2) starts locked, so its click returns false. Item (1), the current campaign,
        // hides its select button.
        Assert.False(Game.Click(Campaigns + "zhanyiItem (2)/select_btn"));
        Assert.False(Game.Find<ZhanyiItem>(Campaigns + "zhanyiItem (1)").select_btn.gameObject.activeSelf);

        second.select_btn_interable = true;
        // Once item (2) is unlocked, the click selects it. zhanyi_index is zero-based, so the
        // second item is index 1.
        Assert.True(Game.Click(Campaigns + "zhanyiItem (2)/select_btn"));
        ZhanYiManage zhanyi = Game.Get<ZhanYiManage>();
        Assert.Equal(1, zhanyi.zhanyi_index);
        Assert.Equal("黄巾起义（中）", zhanyi.zhanyi_txt.text);
        Assert.True(second.current_img.gameObject.activeSelf);
        Assert.False(second.select_btn.gameObject.activeSelf);
        Assert.True(Game.Find<ZhanyiItem>(Campaigns + "zhanyiItem (1)").select_btn.gameObject.activeSelf);
        Assert.Equal(1, Game.Get<ZhanyiSet>().max_zhanyi);

        zhanyi.zhanyi_index = Excel.sheet1.instanse.datas.Count - 1;
        Game.Get<MainUIData>().liangshi = 100000;
        Assert.True(zhanyi.iscanZhanYi);
    }

    [Fact]
    public void With_grain_the_loop_fights_the_campaign_and_beating_its_boss_opens_the_next()
    {
        Game.NewPlayer();
        Train(60);
        MainUIData main = Game.Get<MainUIData>();
        main.liangshi = 100000;
        Game.Get<NeizhengManage>().init_neizheng_func = -2;
        Game.Get<BattleControl>().timeOfRound = -100;
        string log = "";
        // Polls up to 60 runs of five seconds each, 300 seconds in all, and stops as soon as
        // zhanyi_index leaves 0.
        for (int i = 0; i < 60 && Game.Get<ZhanYiManage>().zhanyi_index == 0; i++) log += Game.Run(5);
        Assert.Contains("刘备讨伐张梁军队，战于钜鹿", log);
        Assert.Contains("历史开始新的篇章，进入黄巾起义（中）", log);
        Assert.Equal(1, Game.Get<ZhanYiManage>().zhanyi_index);
        ZhanyiItem second = Game.Find<ZhanyiItem>(Campaigns + "zhanyiItem (2)");
        Assert.True(second.select_btn_interable);
        Assert.True(second.current_img.gameObject.activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void A_campaign_takes_the_grain_that_it_logs()
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        main.liangshi = 1000;
        Game.Get<ZhanYiManage>().init();
        string line = Game.Get<TextControl>().content_texts.Select(t => t.text).Last(t => t.StartsWith("消耗粮食"));
        // The cost follows the four-character prefix. For example, "消耗粮食 250" gives 250, and 1000
        // grain then shows "750".
        int cost = int.Parse(line.Substring(4).Trim());
        Assert.True(cost > 0);
        Assert.Equal((1000 - cost).ToString(), main.liangshi_txt.text);
    }

    [Fact]
    public void Without_grain_the_loop_fights_no_campaign()
    {
        Game.NewPlayer();
        Game.Get<MainUIData>().liangshi = 0;
        Game.Get<NeizhengManage>().init_neizheng_func = -3;
        Game.Get<BattleControl>().timeOfRound = -100;
        // With no grain no campaign may start, so 40 seconds of running bring encounters (遭遇到) and
        // no campaign (讨伐).
        Assert.False(Game.Get<ZhanYiManage>().iscanZhanYi);
        string log = Game.Run(40);
        Assert.Contains("遭遇到", log);
        Assert.DoesNotContain("讨伐", log);
    }

    [Theory]
    [InlineData(-6, "去修建主城吧！", "zhucheng")]
    [InlineData(2, "去炼铁吧！", "liantie")]
    [InlineData(3, "去开垦农田吧！", "nongye")]
    public void Building_costs_iron_and_raises_the_buildings_experience(int task, string title, string building)
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        Game.Get<BattleControl>().timeOfRound = 100;
        Game.Get<NeizhengManage>().init_neizheng_func = task;
        main.tiekuang = 100000;
        // The building's experience is read by reflection from the property named building +
        // "_exp", for example zhucheng_exp.
        System.Reflection.PropertyInfo exp = typeof(MainUIData).GetProperty(building + "_exp");
        // Progress as one number, with level weighted by 100000. For example, level 2 with 300 exp
        // gives 200300, so a rise in either one shows.
        int level = main.level * 100000 + main.level_exp;
        string log = Game.Run(12);
        Assert.Contains(title, log);
        Assert.DoesNotContain("去挖矿吧", log);
        // Iron spent is summed only from lines that follow the title, and the experience must
        // equal all 耐久 gains. Every spend and every gain in the run must therefore be logged.
        Assert.Equal(100000 - Sum(log, title + "刘备消耗(\\d+)铁矿"), main.tiekuang);
        Assert.Equal(Sum(log, "获得了(\\d+)耐久"), (int)exp.GetValue(main));
        Assert.True(main.level * 100000 + main.level_exp > level);
    }

    [Fact]
    public void Building_needs_more_iron_than_it_costs()
    {
        Game.NewPlayer();
        Game.Get<BattleControl>().timeOfRound = 100;
        Game.Get<NeizhengManage>().init_neizheng_func = -6;
        Game.Get<MainUIData>().tiekuang = 0;
        string log = Game.Run(12);
        Assert.DoesNotContain("修建主城", log);
        Assert.Contains("去造点装备吧", log);
    }

    [Fact]
    public void Forging_spends_money_on_the_needed_gear_then_on_upgrades()
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        Game.Get<BattleControl>().timeOfRound = 100;
        Game.Get<NeizhengManage>().init_neizheng_func = -3;
        main.jinqian = 100000;
        main.tiekuang = 100000;
        string log = Game.Run(20);
        Assert.Contains("去造点装备吧", log);
        Assert.Contains("在造装备，获得了", log);
        Assert.Contains("强化到了", log);
        Assert.True(main.jinqian < 100000);
        foreach (BuduiItem item in Game.Get<BattleControl>().wufang_JD.GetActiveBuduiItems())
        {
            Assert.Equal(item.need_weapon.index, item.weapon.index);
            Assert.StartsWith(item.weapon.zb_name, item.weapon.attack_txt.text);
        }
        // The money logged at the end of forging lies between 1 and the amount that left jinqian.
        // The remainder is what the upgrades spent.
        Assert.InRange(Sum(log, "造装备完成：刘备获得了\\d+点经验，消耗了(\\d+)金钱"), 1, 100000 - main.jinqian);
    }

    [Theory]
    [InlineData(-2, "挖矿", "铁矿")]
    [InlineData(-1, "收割粮食", "粮食")]
    public void Mining_adds_iron_and_harvesting_adds_grain(int task, string work, string resource)
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        Game.Get<BattleControl>().timeOfRound = 100;
        Game.Get<NeizhengManage>().init_neizheng_func = task;
        // Both resources start at 0, so the final amount must be the sum of the gains in the log.
        main.tiekuang = main.liangshi = 0;
        string log = Game.Run(12);
        int added = Sum(log, $"开始{work}，获得了(\\d+)点{resource}");
        Assert.True(added > 0);
        Assert.Equal(added, resource == "铁矿" ? main.tiekuang : main.liangshi);
        // Splitting on 去 cuts the log into rounds. In each round that holds a finish line, the
        // experience granted equals the amount gathered.
        foreach (string round in log.Split("去").Where(r => r.Contains("完成：")))
        {
            Assert.Equal(Sum(round, $"{work}完成：刘备获得了(\\d+)点经验"), Sum(round, $"开始{work}，获得了(\\d+)点"));
        }
        Assert.True(main.level > 1 || main.level_exp > 0);
    }

    [Fact]
    public void A_won_battle_shares_experience_by_level_and_sells_the_loot()
    {
        Game.NewPlayer();
        Train(40);
        MainUIData main = Game.Get<MainUIData>();
        main.liangshi = 0;
        Game.Get<NeizhengManage>().init_neizheng_func = -2;
        Game.Get<BattleControl>().timeOfRound = 0;
        string log = "";
        // Polls until the looting line 搜刮完毕 appears, then runs ten seconds more for the healing
        // that follows it.
        for (int i = 0; i < 60 && !log.Contains("搜刮完毕"); i++) log += Game.Run(5);
        log += Game.Run(10);
        Jundui army = Game.Get<BattleControl>().wufang_JD;
        string won = log.Substring(log.IndexOf("战胜了"));
        // Only experience lines from the victory up to 搜刮完毕 count. Three generals of one level get
        // three equal shares.
        List<int> shares = Regex.Matches(won.Substring(0, won.IndexOf("搜刮完毕")), "获得了 (\\d+) 点经验").Select(m => int.Parse(m.Groups[1].Value)).ToList();
        Assert.Equal(3, shares.Count);
        Assert.Single(shares.Distinct());
        // All money held must equal the logged income from loot sales.
        Assert.Equal(Sum(log, "出售后获得 (\\d+) 金钱"), main.jinqian);
        Assert.Matches("愿助主公完成大业|不愿归降", won);
        Assert.Contains("疗伤完成", won);
    }

    [Theory]
    [InlineData(0, 10)]
    [InlineData(100000, 20)]
    public void A_lost_battle_gives_half_shares_and_ten_rounds_of_rest_or_twenty_after_a_campaign(int grain, int rounds)
    {
        Game.NewPlayer();
        BattleControl battle = Game.Get<BattleControl>();
        // Forging without money or iron earns nothing, so no general levels up and refills.
        Game.Get<NeizhengManage>().init_neizheng_func = -3;
        MainUIData main = Game.Get<MainUIData>();
        main.tiekuang = main.jinqian = 0;
        main.liangshi = grain;
        // With a single troop each, the battle run below ends in 惨败.
        foreach (BuduiItem item in battle.wufang_JD.GetActiveBuduiItems()) item.bing = 1;
        battle.timeOfRound = 0;
        string log = "";
        for (int i = 0; i < 100 && !log.Contains("惨败"); i++) log += Game.Run(1);
        Assert.Contains("惨败", log);
        // A campaign is fought only when there is grain, and after it twenty rounds of rest are
        // expected instead of ten.
        Assert.Equal(grain > 0, log.Contains("讨伐"));
        Jundui army = battle.wufang_JD;
        // These are read after the loss, before the shares are logged. For example, attack 200,
        // level 10 and total 30 give 200 × 10 / 30 / 2 = 33.3, which is logged as 33.
        int attack = army.attack_exp, total = army.total_level;
        log += Game.Run(5);
        foreach (BuduiItem item in army.GetActiveBuduiItems())
        {
            Assert.Contains($"{item.jiangling_txt.text} 获得了 {(int)(attack * item.level * 1f / total / 2f)} 点经验", log);
        }
        for (int i = 0; i < 40; i++) log += Game.Run(5);
        string after = log.Substring(log.IndexOf("惨败"));
        Match next = Regex.Match(after, "遭遇到|讨伐");
        // The rest ends at the first encounter or campaign after the loss, or at the end of the
        // log if none came.
        string rest = next.Success ? after.Substring(0, next.Index) : after;
        // Each round shows as 正在思考干些什么 or as a line starting with 去, and at least `rounds` of them
        // must appear.
        Assert.True(Regex.Matches(rest, "正在思考干些什么|\n去").Count >= rounds);
    }
}
