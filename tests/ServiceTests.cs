/*
 * Checks the services around the game: the sound toggle, MSGManage popups, NetWorkTime, the YPAds
 * and SigmobAds reward-video wrappers, and the TestScript debug handlers. Tests that need only one
 * service build it alone with Engine.Reset and Engine.Add. The time tests compare NetWorkTime.time
 * with the machine clock, within a few seconds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Sound, popups, network time, the ad wrappers and the editor's debug panel.</summary>
public class ServiceTests
{
    [Theory]
    [InlineData("close_btn", false)]
    [InlineData("open_btn", true)]
    public void The_sound_setting_decides_whether_the_round_loop_plays_music(string button, bool plays)
    {
        Game.Start();
        Host.Run(5);
        // The setting is changed on the creation screen. OK then starts the loop, and its
        // AudioSource must play only when sound is open.
        Assert.True(Game.Click("root/Canvas/set/sound/" + button));
        SetItem sound = Game.Find<SetItem>("root/Canvas/set/sound");
        Assert.Equal(plays, sound.state);
        // Exactly one of the two state markers is shown.
        Assert.NotEqual(sound.open_state.close_go.activeSelf, sound.close_state.close_go.activeSelf);
        Game.Click(Game.Create + "OK_btn");
        Assert.Equal(plays, Game.Get<AudioSource>().isPlaying);
    }

    [Fact]
    public void A_popup_rises_under_the_canvas_and_is_removed_after_a_second_and_a_half()
    {
        Game.Start();
        Host.Frame();
        MSGManage msg = Game.Get<MSGManage>();
        msg.show("你好");
        Assert.Equal(new List<string> { "你好" }, Game.Popups());
        Transform popup = GameObject.Find("root/Canvas/msg(Clone)").transform;
        // Halfway through its 1.5 seconds the popup is between 0.3 and 0.7 high. After 1.6 seconds
        // in all, it is gone.
        Host.Run(0.75f);
        Assert.InRange(popup.position.y, 0.3f, 0.7f);
        Host.Run(0.85f);
        Assert.Empty(Game.Popups());

        // With an iTween already on the prefab, show adds no popup.
        msg.preMSG.AddComponent<iTween>();
        msg.show("不显示");
        Assert.Empty(Game.Popups());
    }

    [Fact]
    public void Network_time_comes_from_the_time_service_every_second()
    {
        Game.Start();
        NetWorkTime time = Game.Get<NetWorkTime>();
        int inited = 0, ticks = 0;
        time.onInited.AddListener(() => inited++);
        time.onTimer.AddListener(() => ticks++);
        Assert.False(time.isinited);
        // Within 3.5 seconds onInited fires once and onTimer fires three to five times. time is
        // within 5 seconds of UTC and at most 2 seconds ahead of the text shown.
        Host.Run(3.5f);
        Assert.True(time.isinited);
        Assert.Equal(1, inited);
        Assert.InRange(ticks, 3, 5);
        Assert.InRange((DateTime.UtcNow - time.time).TotalSeconds, -5, 5);
        Assert.InRange((time.time - DateTime.Parse(Game.Get<MainUIData>().time_txt.text)).TotalSeconds, 0, 2);

        // adjust_hour moves time by whole hours, here eight hours ahead of UTC.
        time.adjust_hour = 8;
        Host.Run(1);
        Assert.InRange((DateTime.UtcNow.AddHours(8) - time.time).TotalSeconds, -5, 5);
    }

    [Fact]
    public void Network_time_stays_unset_when_the_service_cannot_be_reached_and_debug_mode_reads_the_local_clock()
    {
        Game.Start();
        NetWorkTime time = Game.Get<NetWorkTime>();
        // A loopback address with nothing to answer leaves isinited false.
        time.url = "http://127.0.0.1:9/";
        Host.Run(2);
        Assert.False(time.isinited);

        Engine.Reset();
        // A lone NetWorkTime in debugMode takes its time from the local clock.
        NetWorkTime local = Engine.Add<NetWorkTime>("NetWorkTime");
        local.debugMode = true;
        Host.Run(1.5f);
        Assert.True(local.isinited);
        Assert.InRange((DateTime.Now - local.time).TotalSeconds, -5, 5);
    }

    [Fact]
    public void The_ad_wrappers_raise_ready_when_a_video_loads_and_complete_when_it_plays_out()
    {
        // The SDK keeps one set of listeners: the wrapper that starts last gets the calls.
        foreach (bool sigmob in new[] { false, true })
        {
            Engine.Reset();
            YPAds yp = sigmob ? null : Engine.Add<YPAds>("YPAds");
            SigmobAds sa = sigmob ? Engine.Add<SigmobAds>("SigmobAds") : null;
            Host.Frame();
            int readies = 0, completes = 0;
            (sigmob ? sa.onVideoReady : yp.onVideoReady).AddListener(() => readies++);
            (sigmob ? sa.onVideoComplete : yp.onVideoComplete).AddListener(() => completes++);
            Action show = sigmob ? sa.ShowRewardedVideo : yp.ShowRewardedVideo;
            Action load = sigmob ? sa.loadRewardedVideo : yp.loadRewardedVideo;
            // The outcome of the first show is dropped, and the second show, still before any
            // load, must not complete. Two loads raise ready once, and the show after them
            // completes once.
            show();
            completes = 0;
            show();
            Assert.Equal(0, completes);
            load();
            load();
            Assert.Equal(1, readies);
            show();
            Assert.Equal(1, completes);
        }
    }

    [Fact]
    public void The_debug_panel_does_what_its_handlers_say()
    {
        Game.NewPlayer();
        TestScript panel = Engine.Add<TestScript>("TestScript");
        panel.int_neizheng_func_text = Engine.Add<Text>("label");
        BattleControl battle = Game.Get<BattleControl>();
        List<int> cycle = new List<int>();
        List<int> rounds = new List<int>();
        for (int i = 0; i < 8; i++)
        {
            panel.toggle_neizheng_func();
            cycle.Add(Game.Get<NeizhengManage>().init_neizheng_func);
            rounds.Add(battle.timeOfRound);
        }
        // Each call steps the task through 1, 2, 3, -3, -2, -1, 0 and back to 1. timeOfRound is 5
        // at task 0 and 100 otherwise. After the last call, with the task at 1, the label reads
        // 建城.
        Assert.Equal(new[] { 1, 2, 3, -3, -2, -1, 0, 1 }, cycle);
        Assert.Equal(new[] { 100, 100, 100, 100, 100, 100, 5, 100 }, rounds);
        Assert.Equal("建城", panel.int_neizheng_func_text.text);

        ZhanYiManage zhanyi = Game.Get<ZhanYiManage>();
        zhanyi.zhanyi_index = 14;
        panel.setZhanyi();
        // From 14, setZhanyi wraps to 0, then steps to 1.
        Assert.Equal(0, zhanyi.zhanyi_index);
        panel.setZhanyi();
        Assert.Equal(1, zhanyi.zhanyi_index);

        List<BuduiItem> army = battle.wufang_JD.GetActiveBuduiItems();
        int level = army[0].level;
        panel.upgradeJL();
        // upgradeJL adds five levels. upgradeZB fits the needed weapon and sets the shield to
        // level 5.
        Assert.Equal(level + 5, army[0].level);
        panel.upgradeZB();
        Assert.Equal(army[0].need_weapon_index, army[0].weapon.index);
        Assert.Equal(5, army[0].shield.level_Qianghua);

        MainUIData main = Game.Get<MainUIData>();
        int money = main.jinqian;
        panel.addmoney(50);
        Assert.Equal(money + 50, main.jinqian);
        panel.clear();
        // clear zeroes the money and sets the name to 阿瞒.
        Assert.Equal(0, main.jinqian);
        Assert.Equal("阿瞒", main.playername);
    }
}
