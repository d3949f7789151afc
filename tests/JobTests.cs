/*
 * Checks the game scripts against the stub engine with xUnit, building objects through the
 * example's Build helpers and sending engine messages by hand. ChangeModeTests pin the sky, light
 * and rain cycle; RewindTests move a TimeBody step by step and hold the rewind button; SoundsTests
 * read by reflection which sources play and how the music follows scene loads; AdsTests capture
 * console output. Each test builds fresh objects, though static engine state such as
 * Time.timeScale carries over between them.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static (Time, RenderSettings, SceneManager), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ChangeModeTests
{
    static void AssertLook(ChangeMode mode, bool night, bool rain)
    {
        Assert.Equal(night ? mode.Night_Sky : mode.Day_Sky_Snow, RenderSettings.skybox);
        Assert.Equal(night ? 2 : 1, mode.direction_Light.intensity);
        Assert.Equal(night ? mode.LightNightColor : mode.LightDayColor, mode.direction_Light.color);
        // Colours are compared exactly, so changing what ChangeMode sets means changing these
        // values too.
        Assert.Equal(night ? new Color(0.9632353f, 0.6576572f, 0) : new Color(1, 0.93f, 0.75f), RenderSettings.ambientLight);
        Assert.Equal(rain, mode.Rain.activeSelf);
    }

    [Fact]
    public void StartSetsTheDayLookAndModeCyclesFourLooksThenStartsOver()
    {
        var mode = Build.ChangeMode();
        mode.gameObject.SendMessage("Start");
        AssertLook(mode, night: false, rain: true);
        // The fifth entry repeats the first, so after four presses the looks start over.
        var cycle = new[] { (true, false), (false, true), (true, true), (false, true), (true, false) };
        foreach (var (night, rain) in cycle)
        {
            mode.Mode();
            AssertLook(mode, night, rain);
        }
    }

    [Fact]
    public void ATriggerTaggedChangeModeAdvancesTheSameCycleAndAnotherTagChangesNothing()
    {
        var mode = Build.ChangeMode();
        mode.gameObject.SendMessage("Start");
        mode.gameObject.SendMessage("OnTriggerEnter", Build.Object<Collider>("ChangeMode"));
        AssertLook(mode, night: true, rain: false);
        mode.Mode();
        AssertLook(mode, night: false, rain: true);
        // A fresh collider tagged Player: the tag alone decides whether the trigger counts.
        mode.gameObject.SendMessage("OnTriggerEnter", Build.Object<Collider>("Player"));
        AssertLook(mode, night: false, rain: true);
    }
}

public class RewindTests
{
    /// <summary>
    /// FixedUpdate records before each move, so after n steps the points hold x 0 to n-1 and the
    /// player stands at n; the default 5 s at 0.02 s caps them at 250.
    /// </summary>
    static TimeBody MovePlayer(int steps, float recordTime = 5)
    {
        var player = Build.Object<TimeBody>();
        player.recordTime = recordTime;
        for (int step = 0; step < steps; step++)
        {
            player.gameObject.SendMessage("FixedUpdate");
            player.transform.position = new Vector3(step + 1, 0, 0);
        }
        return player;
    }

    [Fact]
    public void HoldingRewindsAlongThePointsInReverseAndReleaseFreezesTimeUntilJumpback()
    {
        var player = MovePlayer(3);
        var button = Build.RewindButton();
        button.OnPointerDown(new PointerEventData());
        Assert.True(button.Rewind_Effect_Image.activeSelf);
        foreach (var x in new float[] { 3, 2, 1, 0 })
        {
            player.gameObject.SendMessage("FixedUpdate");
            Assert.Equal(new Vector3(x, 0, 0), player.transform.position);
        }
        button.OnPointerUp(new PointerEventData());
        Assert.False(button.Rewind_Effect_Image.activeSelf);
        Assert.True(button.SetPositionButton.activeSelf);
        // Exact float compare: release sets a tiny scale, not 0.
        Assert.Equal(0.000001f, Time.timeScale);
        button.Jumpback();
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HoldingPastTheOldestKeptPointStaysThereAndOnlyRecordTimeIsKept()
    {
        // 0.1 s over the stub's 0.02 s step keeps Round(5) = 5 points, so of x 0 to 9 only 5 to 9
        // remain before pressing; twenty held steps outlast them, and the player is asserted to
        // rest at 6.
        var player = MovePlayer(10, recordTime: 0.1f);
        var button = Build.RewindButton();
        button.OnPointerDown(new PointerEventData());
        for (int step = 0; step < 20; step++)
        {
            player.gameObject.SendMessage("FixedUpdate");
        }
        button.OnPointerUp(new PointerEventData());
        Assert.Equal(new Vector3(6, 0, 0), player.transform.position);
    }
}

public class SoundsTests
{
    [Theory]
    [InlineData(MenueSounds.WooshSound, "wooshSound")]
    [InlineData(MenueSounds.Unlock, "star")]
    [InlineData(MenueSounds.ButtonClick, "buttonClick")]
    [InlineData(MenueSounds.Equip, "equipButton")]
    [InlineData(MenueSounds.digitalCounter, "digitalCounter")]
    [InlineData(MenueSounds.EnemyKill, "enemyKill")]
    [InlineData(MenueSounds.deadSound, "deadSound")]
    public void PlaySoundPlaysOnlyItsOwnSource(MenueSounds sound, string source)
    {
        var sounds = Build.SoundsManager();
        sounds.PlaySound(sound);
        // Comparing whole arrays fails if any other source also plays; Unlock maps to star and
        // Equip to equipButton.
        Assert.Equal(new[] { source }, Build.Playing(sounds));
    }

    [Fact]
    public void StopSoundStopsOnlyTheDigitalCounter()
    {
        var sounds = Build.SoundsManager();
        sounds.PlaySound(MenueSounds.ButtonClick);
        sounds.PlaySound(MenueSounds.digitalCounter);
        // ButtonClick is not stopped; the assert shows both still playing.
        sounds.StopSound(MenueSounds.ButtonClick);
        Assert.Equal(new[] { "buttonClick", "digitalCounter" }, Build.Playing(sounds));
        sounds.StopSound(MenueSounds.digitalCounter);
        Assert.Equal(new[] { "buttonClick" }, Build.Playing(sounds));
    }

    [Fact]
    public void TheMusicIsOffInMiniGolfAndOnInAnyOtherScene()
    {
        var sounds = Build.SoundsManager();
        var music = sounds.GetComponent<AudioSource>();
        SceneManager.LoadScene("MiniGolf");
        Assert.False(music.enabled);
        SceneManager.LoadScene("Menu");
        Assert.True(music.enabled);
        // OnDestroy, sent by hand, detaches the manager from scene loads: the MiniGolf load after
        // it leaves the music on.
        sounds.gameObject.SendMessage("OnDestroy");
        SceneManager.LoadScene("MiniGolf");
        Assert.True(music.enabled);
    }
}

public class AdsTests
{
    [Fact]
    public void StartingFailPenalAdsAndPauseAdsAsksForTheirAdOnce()
    {
        var log = new StringWriter();
        var console = Console.Out;
        // The stub's Debug.Log writes to Console, so swapping Console.Out captures the ad
        // requests; it is restored before asserting.
        Console.SetOut(log);
        Build.Object<FailPenalAds>().gameObject.SendMessage("Start");
        Build.Object<PauseAds>().gameObject.SendMessage("Start");
        Console.SetOut(console);
        // Splitting on the newline after the last WriteLine leaves a trailing empty string, so
        // this proves exactly two requests, in order.
        Assert.Equal(new[] { "Ad asked for: level fail", "Ad asked for: level complete or pause", "" }, log.ToString().Split(Environment.NewLine));
    }
}
