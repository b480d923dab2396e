/*
 * Drives the recruit screens by clicking scene paths and checks the silver spent, the
 * ChoujiangPlane displays and the roster. Each test starts from Game.NewPlayer. Cards are counted
 * as the sum of Game.Roster's star counts, and every draw is expected to raise that sum by one,
 * whether or not the general is new.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Recruiting: the free draw, paid draws and the prepared ten-draw.</summary>
public class RecruitTests
{
    const string Items = "root/Canvas/zhaojiang/";

    /// <summary>
    /// Only active displays are kept, in display order, so one draw gives a single entry and
    /// Shown()[0] is its general.
    /// </summary>
    static List<BuduiItem> Shown() => Game.Find<ChoujiangPlane>("root/Canvas/ChoujiangPlane").buduiItem_Displays.Where(d => d.gameObject.activeSelf).Select(d => d.buduiItem).ToList();

    [Fact]
    public void The_free_draw_works_once_then_a_paid_draw_costs_its_silver_and_shows_the_general()
    {
        Game.NewPlayer();
        Game.Click("root/Canvas/menu/zhaojiang_btn");
        ZhaoJianitem item = Game.Find<ZhaoJianitem>(Items + "zhaoJianitem (2)");
        int cards = Game.Roster().Values.Sum();
        Assert.True(Game.Click(Items + "zhaoJianitem (2)/free_btn"));
        Assert.False(item.isfree);
        Assert.False(item.free_btn.gameObject.activeSelf);
        Assert.True(item.nofree_btn.gameObject.activeSelf);
        Assert.Equal(cards + 1, Game.Roster().Values.Sum());
        BuduiItem drawn = Assert.Single(Shown());
        // A frame is stepped before the drawn general is looked up in the roster with getJiangku.
        Host.Frame();
        Assert.NotNull(Game.Get<JiangkuManage>().getJiangku(drawn.jiangling_index));
        Game.Click("root/Canvas/ChoujiangPlane/Ok_btn");
        Host.Frame();
        Assert.False(Game.Find<ChoujiangPlane>("root/Canvas/ChoujiangPlane").gameObject.activeSelf);

        Game.Get<MainUIData>().baiyi = 1000;
        Assert.True(Game.Click(Items + "zhaoJianitem (2)/nofree_btn"));
        // 1000 silver less a price of 300 leaves 700, both in the field and in its text.
        Assert.Equal(700, Game.Get<MainUIData>().baiyi);
        Assert.Equal("700", Game.Get<MainUIData>().baiyi_txt.text);
        Assert.Equal(cards + 2, Game.Roster().Values.Sum());
        drawn = Assert.Single(Shown());
        Host.Frame();
        Jiangku_buduiItem card = Game.Get<JiangkuManage>().getJiangku(drawn.jiangling_index);
        Assert.True(card.starData.starOf(drawn.minStar) >= 1);
    }

    [Fact]
    public void The_odds_in_the_text_decide_the_star_of_a_draw()
    {
        Game.NewPlayer();
        ZhaoJianitem item = Game.Find<ZhaoJianitem>(Items + "zhaoJianitem (1)");
        Game.Get<MainUIData>().baiyi = 1000;
        // The odds are read from this text. 100% on three stars gives a three-star draw and 100%
        // on four gives a four-star one. With every odd at 0% the draw falls through to five
        // stars, which turns on the effect of the reused display.
        item.content_txt.text = "★★★武将获得几率100% ★★★★武将获得几率0% ★★★★★武将获得几率0%";
        item.choujiang_btn_free_handle();
        Assert.Equal(3, Shown()[0].minStar);
        item.content_txt.text = "★★★武将获得几率0% ★★★★武将获得几率100% ★★★★★武将获得几率0%";
        item.choujiang_btn_nofree_handle();
        Assert.Equal(4, Shown()[0].minStar);
        BuduiItem_display display = Game.Find<ChoujiangPlane>("root/Canvas/ChoujiangPlane").buduiItem_Displays[0];
        Assert.False(display.effect_statr5.activeSelf);
        item.content_txt.text = "★★★武将获得几率0% ★★★★武将获得几率0% ★★★★★武将获得几率0%";
        item.choujiang_btn_nofree_handle();
        Assert.Equal(5, Shown()[0].minStar);
        Assert.True(display.effect_statr5.activeSelf);
        // ramdonJL(star) returns a sheet0 row whose col_10, the lowest star of the drawn general,
        // equals the star asked for.
        foreach (int star in new[] { 3, 4, 5 }) Assert.Equal(star, ZhaoJianitem.ramdonJL(star).col_10);
    }

    [Fact]
    public void The_ten_draw_appears_once_prepared_costs_its_price_and_grants_ten()
    {
        Game.NewPlayer();
        Game.Click("root/Canvas/menu/zhaojiang_btn");
        ZhaoJianitem item = Game.Find<ZhaoJianitem>(Items + "zhaoJianitem (3)");
        // Item (1) keeps its ten-draw button hidden, while item (3) shows its own after six
        // seconds of running.
        Assert.False(Game.Find<ZhaoJianitem>(Items + "zhaoJianitem (1)").chou10_btn.gameObject.activeSelf);
        Host.Run(6);
        Assert.True(item.chou10_btn.gameObject.activeSelf);

        Game.Get<MainUIData>().baiyi = 1000;
        int cards = Game.Roster().Values.Sum();
        Assert.True(Game.Click(Items + "zhaoJianitem (3)/chou10_btn"));
        // 1000 less a ten-draw price of 900 leaves 100. OK stays hidden while the ten results come
        // in over the next six seconds, and at least one of them has five stars.
        Assert.Equal(100, Game.Get<MainUIData>().baiyi);
        Assert.False(item.chou10_btn.gameObject.activeSelf);
        Assert.False(Game.Find<ChoujiangPlane>("root/Canvas/ChoujiangPlane").Ok_btn.gameObject.activeSelf);
        Host.Run(6);
        List<BuduiItem> shown = Shown();
        Assert.Equal(10, shown.Count);
        Assert.Contains(shown, b => b.minStar == 5);
        Assert.Equal(cards + 10, Game.Roster().Values.Sum());

        Assert.True(Game.Click("root/Canvas/ChoujiangPlane/Ok_btn"));
        Host.Run(3);
        Assert.False(Game.Find<ChoujiangPlane>("root/Canvas/ChoujiangPlane").gameObject.activeSelf);
        Assert.True(item.chou10_btn.gameObject.activeSelf);
    }
}
