/*
 * Follows start-up through the built scene: a first launch with loading and role creation,
 * creating a role, and a later launch. Screens are read through Game.UI.currentUI. The
 * returning-player test relies on Game.Restart keeping PlayerPrefs, so the points, stars and
 * deployments saved by NewPlayer are found again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Start-up jobs, through the scene that the example builds.</summary>
public class StartTests
{
    [Fact]
    public void First_launch_loads_and_opens_character_creation_with_rolls()
    {
        Game.Start();
        // A canvas centred mid-screen.
        Game.Get<Canvas>().transform.position = new Vector3(640, 0, 0);
        // Five seconds take loading to 100% and bring up the creation screen.
        Host.Run(5);
        Assert.Equal("createRole", Game.UI.currentUI.name);
        Assert.Equal("100%", Game.Get<LoadManage>().num_txt.text);
        CreateRoleManage create = Game.Get<CreateRoleManage>();
        Assert.NotEqual("", create.playerName);
        // neizheng + junshi stays between 0 and 120 after every roll.
        Assert.InRange(create.neizheng + create.junshi, 0, 120);
        Text[] names = { create.jiangling_1_name_txt, create.jiangling_2_name_txt, create.jiangling_3_name_txt };
        foreach (Text t in names) Assert.NotEqual("", t.text);

        HashSet<string> rolled = new HashSet<string>();
        HashSet<string> stats = new HashSet<string>();
        // Five rerolls of name, generals and points. The combined strings go into sets, so more
        // than one distinct entry shows that the rolls vary.
        for (int i = 0; i < 5; i++)
        {
            Game.Click(Game.Create + "playerNmae_btn");
            Game.Click(Game.Create + "pro_btn");
            Game.Click(Game.Create + "jiangling_btn");
            rolled.Add(create.playerName + names[0].text + names[1].text + names[2].text);
            stats.Add(create.neizheng_junshi_txt.text);
            Assert.InRange(create.neizheng + create.junshi, 0, 120);
        }
        Assert.True(rolled.Count > 1);
        Assert.True(stats.Count > 1);
    }

    [Fact]
    public void Creating_a_role_opens_the_battle_and_the_round_loop_runs()
    {
        Game.Start();
        Host.Run(5);
        CreateRoleManage create = Game.Get<CreateRoleManage>();
        string[] generals = { create.jiangling_1_name_txt.text, create.jiangling_2_name_txt.text, create.jiangling_3_name_txt.text };
        Game.Type(Game.Create + "playerNmae_txt", "刘备");
        Game.Click(Game.Create + "OK_btn");
        // OK switches to the battle screen at once and puts the three rolled generals into the
        // roster. They join the army 1.5 seconds later.
        Assert.Equal("battle", Game.UI.currentUI.name);
        Assert.Equal("刘备", Game.Get<MainUIData>().playername_txt.text);
        List<string> roster = new List<string>();
        for (int bz = 1; bz <= 4; bz++) foreach (Jiangku_buduiItem card in Game.Get<JiangkuManage>().bingsof(bz)) roster.Add(card.name);
        Assert.Equal(3, roster.Count);

        Host.Run(1.5f);
        List<BuduiItem> army = Game.Get<BattleControl>().wufang_JD.GetActiveBuduiItems();
        Assert.Equal(3, army.Count);
        foreach (BuduiItem item in army) Assert.Contains(item.jiangling_txt.text, generals);

        MainUIData main = Game.Get<MainUIData>();
        // 300 seconds must finish a home task and meet a battle or a campaign, with no error
        // raised.
        string log = Game.Run(300);
        Assert.Contains("完成：刘备获得了", log);
        Assert.Matches("遭遇到|讨伐", log);
        Assert.True(main.tiekuang + main.liangshi + main.level_exp + main.level > 1);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void A_returning_player_skips_creation_and_finds_the_roster_and_army_again()
    {
        Game.NewPlayer();
        MainUIData main = Game.Get<MainUIData>();
        int[] points = { main.junshi, main.neizheng };
        JiangkuManage jiangku = Game.Get<JiangkuManage>();
        Dictionary<string, int> stars = new Dictionary<string, int>();
        // Snapshots of the points and of each card's star by name, to compare after the restart.
        for (int bz = 1; bz <= 4; bz++) foreach (Jiangku_buduiItem card in jiangku.bingsof(bz)) stars[card.name] = card.buduiItem.star;

        Game.Restart();
        Host.Run(5);
        Assert.Equal("battle", Game.UI.currentUI.name);
        // On a returning launch, creation is disabled and every card comes back deployed, with its
        // withdraw button shown.
        Assert.False(Game.Get<CreateRoleManage>().enabled);
        main = Game.Get<MainUIData>();
        Assert.Equal(points, new[] { main.junshi, main.neizheng });
        Assert.Equal(points[0].ToString(), main.junshi_txt.text);
        jiangku = Game.Get<JiangkuManage>();
        Dictionary<string, int> again = new Dictionary<string, int>();
        for (int bz = 1; bz <= 4; bz++)
        {
            foreach (Jiangku_buduiItem card in jiangku.bingsof(bz))
            {
                again[card.name] = card.buduiItem.star;
                Assert.True(card.ischuzhan);
                Assert.True(card.ciexia_btn.gameObject.activeSelf);
            }
        }
        Assert.Equal(stars, again);
        Assert.Equal(3, Game.Get<BattleControl>().wufang_JD.GetActiveBuduiItems().Count);
        // The loop runs on after the restart and grants something within 30 seconds.
        Assert.Contains("获得了", Game.Run(30));
    }
}
