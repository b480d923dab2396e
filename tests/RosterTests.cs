/*
 * Checks the roster screen: its tabs, deploying a card to the player army and withdrawing it, the
 * cap of three deployed cards per troop type, and star merges. NewCard adds an unused general of a
 * troop type from sheet0 straight through addJiangku and steps a frame. CardPath turns a card's
 * transform into the scene path that Game.Click takes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The roster: tabs, deploy and withdraw, the limit of three a troop type, star upgrades.</summary>
public class RosterTests
{
    const string Roster = "root/Canvas/jiangkuManage/";

    /// <summary>A general of that type (and of that lowest star) new to the roster.</summary>
    static Jiangku_buduiItem NewCard(int bingzhong, int minStar = 0, int starNum = 1)
    {
        JiangkuManage jiangku = Game.Get<JiangkuManage>();
        // col_3 must equal the troop type, and col_10 the lowest star when one is asked for.
        // col_11 must exceed col_10 by two or more. getJiangku == null skips generals already
        // held, and First throws when no row fits.
        Excel.sheet0_RowData row = Excel.sheet0.instanse.datas.First(r => r.col_3 == bingzhong && (minStar == 0 || r.col_10 == minStar) && r.col_11 > r.col_10 + 1 && jiangku.getJiangku(r.col_1) == null);
        // starNum is the count the card starts with at that star.
        Jiangku_buduiItem card = jiangku.addJiangku(row.col_1, row.col_10, starNum);
        Host.Frame();
        return card;
    }

    static string CardPath(Jiangku_buduiItem card) => YP.getGameObjectPath(card.transform) + "/";

    [Fact]
    public void Deploy_puts_a_general_into_the_army_and_withdraw_takes_it_out()
    {
        Game.NewPlayer();
        Game.Click("root/Canvas/menu/jiangkuManage_btn");
        UIControle tabs = Game.Get<JiangkuManage>().GetComponent<UIControle>();
        Assert.Equal("ku_gongbings", tabs.currentUI.name);
        Game.Click(Roster + "tab_ku_qibings");
        Assert.Equal("ku_qibings", tabs.currentUI.name);

        Jundui army = Game.Get<BattleControl>().wufang_JD;
        Jiangku_buduiItem card = NewCard(1);
        Assert.False(card.ischuzhan);
        Assert.True(Game.Click(CardPath(card) + "chuzhan_btn"));
        Assert.True(card.ischuzhan);
        Assert.True(card.ciexia_btn.gameObject.activeSelf);
        Assert.False(card.chuzhan_btn.gameObject.activeSelf);
        // The army is checked after ten seconds of running, both after the deploy and after the
        // withdraw.
        Game.Run(10);
        Assert.Contains(card.buduiItem, army.GetActiveBuduiItems());
        BuduiItem_display display = Game.Get<InitJundui_player>().qibing_1_display;
        // The qibing_1 display must show the name of one of the army's cavalry.
        Assert.Contains(display.jiangling_txt.text, army.qibings.Select(b => b.jiangling_txt.text));

        Assert.True(Game.Click(CardPath(card) + "ciexia_btn"));
        Assert.False(card.ischuzhan);
        Game.Run(10);
        Assert.DoesNotContain(card.buduiItem, army.GetActiveBuduiItems());
    }

    [Fact]
    public void The_fourth_deploy_of_a_troop_type_is_refused_and_saves_nothing()
    {
        Game.NewPlayer();
        Game.Click("root/Canvas/menu/jiangkuManage_btn");
        JiangkuManage jiangku = Game.Get<JiangkuManage>();
        while (jiangku.chuzhanof(2) < 3) Game.Click(CardPath(NewCard(2)) + "chuzhan_btn");
        // The loop above deploys new type-2 cards until chuzhanof reports three, however many were
        // out before. This fourth card must then be refused.
        Jiangku_buduiItem fourth = NewCard(2);
        // The click itself goes through. The refusal shows as a popup, a card left undeployed and
        // an unchanged count.
        Assert.True(Game.Click(CardPath(fourth) + "chuzhan_btn"));
        Assert.Contains("盾兵 出征部队已满", Game.Popups());
        Assert.False(fourth.ischuzhan);
        Assert.Equal(3, jiangku.chuzhanof(2));
        Assert.True(fourth.chuzhan_btn.gameObject.activeSelf);
    }

    [Fact]
    public void Five_stars_of_one_level_upgrade_into_one_of_the_next()
    {
        Game.NewPlayer();
        Jiangku_buduiItem card = NewCard(3);
        int minStar = card.buduiItem.minStar;
        Assert.False(card.upgrade_btn.interactable);
        // One card plus four more at the same star makes five, the count that enables the upgrade.
        Game.Get<JiangkuManage>().addJiangku(card.buduiItem.jiangling_index, minStar, 4);
        Assert.True(card.upgrade_btn.interactable);

        Assert.True(Game.Click(CardPath(card) + "upgrade_btn"));
        Assert.Equal(0, card.starData.starOf(minStar));
        Assert.Equal(1, card.starData.starOf(minStar + 1));
        Assert.Equal(minStar + 1, card.buduiItem.star);
        Assert.Equal((minStar + 1).ToString(), card.buduiItem.star_txt.text);
        Assert.False(card.upgrade_btn.interactable);
        // The badge is indexed by the lowest star less three.
        StarLogo badge = card.starDisplay.starLogos[minStar - 3];
        Assert.True(badge.gameObject.activeSelf);
        Assert.Equal(badge.sprites[minStar + 1 - badge.sprites.Count + 1], badge.logo.sprite);
    }

    [Fact]
    public void Upgrades_cascade_and_star_counts_keep_to_their_levels()
    {
        Game.NewPlayer();
        Jiangku_buduiItem card = NewCard(4, 3, 5);
        StarData stars = card.starData;
        // The card holds five three-star copies plus four four-star ones. One click merges the
        // five threes into a fifth four-star, and that cascades into one five-star, so the counts
        // end at 0, 0, 1.
        stars.addStar(4, 4);
        Game.Click(CardPath(card) + "upgrade_btn");
        Assert.Equal(new[] { 0, 0, 1 }, new[] { stars.star_3, stars.star_4, stars.star_5 });
        Assert.Equal(5, card.buduiItem.star);

        // Taking away more than is held leaves star_5 at 0 and hides its text.
        stars.addStar(5, -3);
        Assert.Equal(0, stars.star_5);
        Assert.False(stars.star_5_txt.gameObject.activeSelf);
        // Level-2 stars are not kept. Ten stars at level 10 raise maxStar to 10 but neither enable
        // an upgrade nor count in total.
        stars.addStar(2, 5);
        Assert.Equal(0, stars.starOf(2));
        stars.addStar(10, 5);
        Assert.False(stars.isCanUpgrade);
        Assert.Equal(0, stars.total);
        Assert.Equal(10, stars.maxStar);
    }
}
