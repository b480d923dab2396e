/*
 * Exercises the scene designer's components and the static YP text helpers. Each ComponentTests
 * test places components with Engine.Add, steps the scene with Host.Frame or Host.Run, then
 * asserts on stubbed widget state such as Image.sprite, Text.text, fillAmount and localScale.
 * xUnit builds a new instance of the class for every test, so the constructor's Engine.Reset runs
 * before each one. DebugMatch reports through the console, so its test captures Console.Out for a
 * single call. YPTests needs no scene and calls YP directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The scene designer's components, placed on objects as a scene designer would.</summary>
public class ComponentTests
{
    public ComponentTests() { Engine.Reset(); }

    [Fact]
    public void GameFont_shows_a_number_as_sprites_and_reads_it_back_with_its_sign()
    {
        GameFont font = Engine.Add<GameFont>("font");
        font.font_sprites = new List<Sprite>();
        // The assertions compare sprite names only, so each sprite is named after its symbol: the
        // ten digits, then the two signs.
        foreach (string n in new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "negative", "positive" }) font.font_sprites.Add(new Sprite(n));
        font.images = new Image[4];
        for (int i = 0; i < 4; i++) font.images[i] = Engine.Add<Image>("img" + i, font.transform);
        Host.Frame();
        Assert.False(font.images[0].gameObject.activeSelf);

        // For -42 three images are used, in order the sign, 4 and 2, and the fourth stays hidden;
        // reading value back gives -42 again.
        font.value = -42;
        Assert.Equal(new[] { "negative", "4", "2" }, new[] { font.images[0].sprite.name, font.images[1].sprite.name, font.images[2].sprite.name });
        Assert.False(font.images[3].gameObject.activeSelf);
        Assert.Equal(-42, font.value);

        // With isShowPositive set, 5 gets a leading positive sign, but 0 still shows plain "0" in
        // the first image, so zero carries no sign.
        font.isShowPositive = true;
        font.value = 5;
        Assert.Equal("positive", font.images[0].sprite.name);
        Assert.Equal(5, font.value);
        font.value = 0;
        Assert.Equal("0", font.images[0].sprite.name);
    }

    [Fact]
    public void UIAnamtion_advances_frames_and_hides_on_the_last_unless_it_loops()
    {
        // Both animations are identical, with three sprites and frameRate 1, except for isloop, so
        // any difference comes from looping alone.
        UIAnamtion Make(bool loop)
        {
            UIAnamtion anim = Engine.Add<UIAnamtion>(loop ? "loop" : "once");
            anim.gameObject.AddComponent<Image>();
            anim.sprites = new List<Sprite> { new Sprite("a"), new Sprite("b"), new Sprite("c") };
            anim.frameRate = 1;
            anim.isloop = loop;
            return anim;
        }
        UIAnamtion once = Make(false), looping = Make(true);
        Image onceImage = once.GetComponent<Image>(), loopImage = looping.GetComponent<Image>();
        // After 3 frames the first sprite "a" still shows; by frame 7 the one-shot has reached "c"
        // and hidden itself while the looping one stays active, and 2 more frames bring it back to
        // "a".
        for (int i = 0; i < 3; i++) Host.Frame();
        Assert.Equal("a", onceImage.sprite.name);
        for (int i = 0; i < 4; i++) Host.Frame();
        Assert.Equal("c", onceImage.sprite.name);
        Assert.False(once.gameObject.activeSelf);
        Assert.True(looping.gameObject.activeSelf);
        for (int i = 0; i < 2; i++) Host.Frame();
        Assert.Equal("a", loopImage.sprite.name);
    }

    [Fact]
    public void SynchroText_formats_its_targets_every_frame()
    {
        SynchroText sync = Engine.Add<SynchroText>("sync");
        Text label = sync.gameObject.AddComponent<Text>();
        sync.target = Engine.Add<Text>("level");
        sync.target.text = "5";
        sync.target2 = Engine.Add<Text>("total");
        // The total label holds text around the digits; the \d+ pattern picks out 12, so
        // synchroFormat1 writes "5/12".
        sync.target2.text = "等级12";
        sync.target2_pattern = @"\d+";
        // Registered as a persistent listener, as it would be set in the inspector, so onupdate
        // drives synchroFormat1 on every frame.
        UnityEventTools.AddPersistentListener(sync.onupdate, sync.synchroFormat1);
        Host.Frame();
        Assert.Equal("5/12", label.text);
        // Changing the source text needs only one more frame to appear in the label as "6/12".
        sync.target.text = "6";
        Host.Frame();
        Assert.Equal("6/12", label.text);

        // Called directly, synchroFormat copies the first target alone, and synchroFormat3 joins
        // both targets' text with a space and a trailing 级.
        sync.synchroFormat();
        Assert.Equal("6", label.text);
        sync.synchroFormat3();
        Assert.Equal("6 等级12级", label.text);
    }

    [Fact]
    public void ProessBar_clamps_to_its_total_and_the_fill_follows()
    {
        ProessBar bar = Engine.Add<ProessBar>("bar");
        bar.image = Engine.Add<Image>("fill");
        bar.total_txt = Engine.Add<Text>("total");
        bar.current_txt = Engine.Add<Text>("current");
        // A current of 45 above the total of 30 is clamped to 30, so the label shows "30" and the
        // fill is full; -3 clamps to 0, and 15 of 30 gives a fill of 0.5.
        bar.total = 30;
        bar.current = 45;
        Assert.Equal("30", bar.current_txt.text);
        Assert.Equal(1f, bar.image.fillAmount);
        bar.current = -3;
        Assert.Equal(0, bar.current);
        bar.current = 15;
        Assert.Equal(0.5f, bar.image.fillAmount);

        // With isupdate on, the frame overwrites the hand-written "99", and the label reads "30",
        // the total.
        bar.isupdate = true;
        bar.current_txt.text = "99";
        Host.Frame();
        Assert.Equal("30", bar.current_txt.text);
    }

    [Fact]
    public void OnEvent_raises_awake_start_and_the_observed_objects_changes()
    {
        OnEvent on = Engine.Add<OnEvent>("on");
        GameObject watched = new GameObject("watched");
        on.observeObject = watched;
        // preActive is set to true, the watched object's state at the start, and the first frame
        // raises only awake, afterAwake and start.
        on.preActive = true;
        List<string> seen = new List<string>();
        on.onAwake.AddListener(() => seen.Add("awake"));
        on.onAfterAwake.AddListener(() => seen.Add("afterAwake"));
        on.onStart.AddListener(() => seen.Add("start"));
        on.onActive.AddListener(() => seen.Add("active"));
        on.onDeactive.AddListener(() => seen.Add("deactive"));
        Host.Frame();
        Assert.Equal(new[] { "awake", "afterAwake", "start" }, seen);

        // Deactivating and stepping two frames adds a single "deactive"; reactivating adds
        // "active" on the next frame.
        watched.SetActive(false);
        Host.Frame();
        Host.Frame();
        watched.SetActive(true);
        Host.Frame();
        Assert.Equal(new[] { "awake", "afterAwake", "start", "deactive", "active" }, seen);
    }

    [Fact]
    public void SetTimeOut_disables_itself_and_fires_once_after_its_time()
    {
        SetTimeOut timeout = Engine.Add<SetTimeOut>("timeout");
        timeout.timeBeforeDisable = 1f;
        int fired = 0, disabled = 0;
        timeout.ontimeout.AddListener(() => fired++);
        timeout.ondisable.AddListener(() => disabled++);
        // At 0.5 s of a 1 s timeout nothing has fired; a further 1 s fires ontimeout and ondisable
        // once each and disables the component, and 2 s more fire nothing again.
        Host.Run(0.5f);
        Assert.Equal(0, fired);
        Assert.True(timeout.enabled);
        Host.Run(1f);
        Assert.Equal(1, fired);
        Assert.Equal(1, disabled);
        Assert.False(timeout.enabled);
        Host.Run(2f);
        Assert.Equal(1, fired);
    }

    [Fact]
    public void CallWithDelayTimes_counts_down_and_then_calls_back()
    {
        SetTimeOut host = Engine.Add<SetTimeOut>("host");
        List<int> calls = new List<int>();
        bool back = false;
        // With a 0.5 s step and a count of 3, the count is passed down as 3, 2 and then 1; after
        // 1.2 s only 3 and 2 have arrived, and the closing callback runs once 1 has.
        host.StartCoroutine(SetTimeOut.CallWithDelayTimes(0.5f, 3, n => calls.Add(n), () => back = true));
        Host.Run(1.2f);
        Assert.Equal(new[] { 3, 2 }, calls);
        Host.Run(1f);
        Assert.Equal(new[] { 3, 2, 1 }, calls);
        Assert.True(back);
    }

    [Fact]
    public void AutoScale_scales_by_screen_against_target_ratio_and_prints_the_screen()
    {
        // The screen is 1920 by 1080, so the expected scale is 1920/1080/1.5, about 1.185; the y
        // scale stays 1 unless canScaleY is also set.
        Screen.width = 1920;
        Screen.height = 1080;
        AutoScale scale = Engine.Add<AutoScale>("scale");
        scale.canScaleX = true;
        // The Text is named DebugText, and the printScreen output is read back from this object.
        Text debug = Engine.Add<Text>("DebugText");
        Host.Frame();
        Assert.Equal(1920f / 1080f / 1.5f, scale.transform.localScale.x, 3);
        Assert.Equal(1f, scale.transform.localScale.y);
        AutoScale both = Engine.Add<AutoScale>("both");
        both.canScaleX = both.canScaleY = true;
        Host.Frame();
        Assert.Equal(1920f / 1080f / 1.5f, both.transform.localScale.x, 3);
        Assert.Equal(1920f / 1080f / 1.5f, both.transform.localScale.y, 3);

        scale.printScreen();
        Assert.Equal("width:1920,height:1080", debug.text);
    }

    [Fact]
    public void SetScreen_sets_the_window_size()
    {
        // One frame is enough: the stub's SetResolution changes Screen.width and height at once,
        // giving 640 by 960.
        SetScreen set = Engine.Add<SetScreen>("screen");
        Host.Frame();
        Assert.Equal(640, Screen.width);
        Assert.Equal(960, Screen.height);
    }

    [Fact]
    public void DebugMatch_prints_the_group_of_its_pattern()
    {
        DebugMatch match = Engine.Add<DebugMatch>("match");
        match.total_txt = Engine.Add<Text>("total");
        match.total_txt.text = "星级:3 数量:12";
        match.total_pattern = @"数量:(\d+)";
        match.total_i = 1;
        // Console.Out is restored in finally, so a throwing match cannot leave later output going
        // to this StringWriter.
        TextWriter old = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { match.match(); } finally { Console.SetOut(old); }
        // Group 1 of 数量:(\d+) applied to "星级:3 数量:12" is 12, which is the only line printed.
        Assert.Equal("12", output.ToString().Trim());
    }
}

public class YPTests
{
    [Fact]
    public void StringArrayToIntArray_parses_lists_truncates_decimals_and_takes_empty()
    {
        // "1,0" parses to [1, 0], "2.0" is cut to 2, an empty string gives an empty array, and the
        // two-argument form returns the element at that index, here 0.
        Assert.Equal(new[] { 1, 0 }, YP.stringArrayToIntArray("1,0"));
        Assert.Equal(new[] { 2 }, YP.stringArrayToIntArray("2.0"));
        Assert.Empty(YP.stringArrayToIntArray(""));
        Assert.Equal(0, YP.stringArrayToIntArray("1,0", 1));
    }

    [Fact]
    public void Get_and_set_read_and_write_numbers_inside_label_texts()
    {
        // get returns the whole match, or the given group; when nothing matches, as with 无, it
        // returns an empty string.
        Assert.Equal("100", YP.get("白银100", @"\d+"));
        Assert.Equal("100", YP.get("白银100", @"白银(\d+)", 1));
        Assert.Equal("", YP.get("无", @"\d+"));
        // set replaces the match, here group 0, with the new text: "/37" becomes "/40", and "0" in
        // "0%" becomes "30".
        Assert.Equal("12/40", YP.set("12/37", @"\/\d+", 0, "/40"));
        Assert.Equal("内政:5 军事:9", YP.set("内政:0 军事:9", @"内政:(\d+)", 0, "内政:5"));
        Assert.Equal("30%", YP.set("0%", @"\d+", 0, "30"));
    }
}
