/*
 * Checks the guards the game keeps: addBudui refusing a general already fighting, the silver and
 * gold prices on draws, and repeated campaign starts. Each refusal is checked two ways. One is its
 * sign, a null or a popup. The other is an unchanged roster snapshot from Game.Roster.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The checks that the jobs rest on: who may fight, what is paid, which ids are drawn.</summary>
public class RuleTests
{
    [Fact]
    public void No_battle_fields_a_general_who_already_fights()
    {
        Game.NewPlayer();
        BattleControl battle = Game.Get<BattleControl>();
        Jundui difang = battle.difang_JD;
        int mine = battle.wufang_JD.GetActiveBuduiItems()[0].jiangling_index;
        Assert.True(battle.isExist(mine));
        // addBudui returns null for a general in the player army. Below, it does the same for one
        // just added to the enemy.
        Assert.Null(difang.addBudui(mine, 1, 0, int.MaxValue));

        // Picks the first id from 1 to 150 that is in no battle. First throws if every id is in
        // use.
        int other = Enumerable.Range(1, 150).First(id => !battle.isExist(id));
        Assert.NotNull(difang.addBudui(other, 1, 0, int.MaxValue));
        Assert.Null(difang.addBudui(other, 1, 0, int.MaxValue));

        // For 300 seconds, in half-second steps, no enemy general may repeat or also fight in the
        // player army.
        for (int i = 0; i < 600; i++)
        {
            Host.Run(0.5f);
            List<int> enemy = difang.GetActiveBuduiItems().Select(b => b.jiangling_index).ToList();
            List<int> army = battle.wufang_JD.GetActiveBuduiItems().Select(b => b.jiangling_index).ToList();
            Assert.Equal(enemy.Count, enemy.Distinct().Count());
            Assert.Empty(enemy.Intersect(army));
        }
    }

    [Fact]
    public void A_paid_draw_is_refused_without_silver_and_costs_its_price_with_it()
    {
        Game.NewPlayer();
        string item = "root/Canvas/zhaojiang/zhaoJianitem (1)/";
        MainUIData main = Game.Get<MainUIData>();
        Game.Click("root/Canvas/menu/zhaojiang_btn");
        // The free draw is used first, so later clicks are paid draws.
        Assert.True(Game.Click(item + "free_btn"));
        Game.Click("root/Canvas/ChoujiangPlane/Ok_btn");
        Dictionary<string, int> before = Game.Roster();

        // 50 is under the price of 100, so there is a popup, no silver is taken and the roster is
        // unchanged. 150 then pays 100 and leaves 50.
        main.baiyi = 50;
        Assert.True(Game.Click(item + "nofree_btn"));
        Assert.Contains("需要白银100", Game.Popups());
        Assert.Equal(50, main.baiyi);
        Assert.Equal(before, Game.Roster());

        main.baiyi = 150;
        Game.Click(item + "nofree_btn");
        Assert.Equal(50, main.baiyi);
        Assert.Equal(before.Values.Sum() + 1, Game.Roster().Values.Sum());
    }

    [Fact]
    public void A_gold_draw_without_gold_is_refused()
    {
        Game.NewPlayer();
        Game.Click("root/Canvas/menu/FuliManage_btn");
        Host.Frame();
        Dictionary<string, int> before = Game.Roster();
        Assert.Equal(0, Game.Get<MainUIData>().huangjin);
        Assert.True(Game.Click("root/Canvas/FuliManage/Fuli4/lingqu_btn"));
        Assert.Contains("需要 元宝100", Game.Popups());
        Assert.Equal(before, Game.Roster());
        Assert.Equal(0, Game.Find<FuliItem>("root/Canvas/FuliManage/Fuli4").clickTime);
    }

    [Fact]
    public void Many_campaign_starts_in_a_row_never_stop_the_round_loop()
    {
        Game.NewPlayer();
        ZhanYiManage zhanyi = Game.Get<ZhanYiManage>();
        for (int i = 0; i < 150; i++)
        {
            // i % 15 runs indexes 0 to 14 ten times over. Each init must log no error and field no
            // enemy of index 0.
            zhanyi.zhanyi_index = i % 15;
            zhanyi.init();
            Assert.Empty(Host.errors);
            Assert.DoesNotContain(0, zhanyi.difang_JD.GetActiveBuduiItems().Select(b => b.jiangling_index));
        }
    }
}
