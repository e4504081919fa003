using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds a scene as the inspector would and runs it through the engine's stand-in,
/// reading what it shows and plays from the stand-ins' printed lines.
/// </summary>
public class SceneTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test collects its printed lines in its own
    /// writer.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// Reset runs before Console is redirected, so objects, clock and schedules left by an earlier
    /// test cannot reach this one.
    /// </summary>
    public SceneTests()
    {
        Engine.Reset();
        Console.SetOut(output);
    }

    static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Gives a hidden act object and a shown desactive one, the starting states a swap is checked
    /// against.
    /// </summary>
    static GameObject[] ActAndDesactive()
    {
        GameObject act = new GameObject("act");
        act.SetActive(false);
        return new[] { act, new GameObject("desactive") };
    }

    /// <summary>
    /// Counts whole lines equal to the text, so a line with other words around it does not match.
    /// </summary>
    int Count(string line)
    {
        return output.ToString().Split(Environment.NewLine).Count(l => l == line);
    }

    /// <summary>
    /// Both first clicks share one clock time and must give one played line; after Frame(1f) moves
    /// the clock a second on, a third click must give a second line.
    /// </summary>
    void ClickTwiceThenAfterLock(GameObject clicked, string played)
    {
        Engine.Click(clicked);
        Engine.Click(clicked);
        Assert.Equal(1, Count(played));
        Engine.Frame(1f);
        Engine.Click(clicked);
        Assert.Equal(2, Count(played));
    }

    [Fact]
    public void ActiveTistSongPlaysEachClickAfterItsOwnDelay()
    {
        ActiveTistSong song = Add<ActiveTistSong>("Song");
        song.Audio = song.gameObject.AddComponent<AudioSource>();
        song.TimeSongTist = 1f;
        // First click at time 0, second at 0.5; with a one-second delay each, plays are due at 1.0
        // and 1.5, so none has played at 0.5, one has by the frame to 1.0 and two by 1.5.
        Engine.Click(song.gameObject);
        Engine.Frame(0.5f);
        Engine.Click(song.gameObject);
        Assert.False(song.Audio.isPlaying);
        Engine.Frame(0.5f);
        Assert.Equal(1, Count("Song: sound plays"));
        Engine.Frame(0.5f);
        Assert.Equal(2, Count("Song: sound plays"));
    }

    [Fact]
    public void DesactiveStartHidesTetasMAtStart()
    {
        DesactiveStart start = Add<DesactiveStart>("Start");
        start.tetasM = new GameObject("tetasM");
        Engine.Frame(0.5f);
        Assert.False(start.tetasM.activeSelf);
    }

    [Fact]
    public void EnemySwapsOnlyOnceHitsReachResistenciaAndHidesLast()
    {
        Enemy enemy = Add<Enemy>("Enemy");
        GameObject[] objects = ActAndDesactive();
        // An object in both lists: the test expects it hidden at the end, so the desactive list
        // must be applied after the act list.
        GameObject both = new GameObject("both");
        enemy.act = new[] { objects[0], both };
        enemy.desactive = new[] { objects[1], both };
        enemy.resistencia = 2;
        // One hit against resistencia 2 must leave both objects as they began.
        enemy.sumar();
        Engine.Frame(0.5f);
        Assert.False(objects[0].activeSelf);
        Assert.True(objects[1].activeSelf);
        enemy.sumar();
        Engine.Frame(0.5f);
        Assert.True(objects[0].activeSelf);
        Assert.False(objects[1].activeSelf);
        Assert.False(both.activeSelf);
    }

    [Fact]
    public void EnemyLinksOpenFourPagesOnPcAndFourInTheWebPage()
    {
        Enemy enemy = Add<Enemy>("Enemy");
        enemy.abrirwebPC();
        enemy.abrirwebPCIxvalio();
        enemy.abrirwebPCNorsavel();
        enemy.abrirwebPCWes();
        enemy.abrirwebMobilWeb();
        enemy.abrirwebMobilWebIxvalio();
        enemy.abrirwebMobilWebNorsavel();
        enemy.abrirwebMobilWes();
        // Distinct counts different addresses, so four pages opened on PC and four through
        // window.open are expected; the last check wants exactly one OpenURL of one page.
        string[] lines = output.ToString().Split(Environment.NewLine);
        Assert.Equal(4, lines.Where(l => l.StartsWith("Page opened: https://")).Distinct().Count());
        Assert.Equal(4, lines.Where(l => l.StartsWith("JavaScript run in the page: window.open(\"https://")).Distinct().Count());
        Assert.Equal(1, Count("Page opened: https://www.patreon.com/ExampleStudio/"));
    }

    [Fact]
    public void ResetAnimationBuildsItsArmatureAndIgnoresClicksInsideContador()
    {
        ResetAnimation reset = Add<ResetAnimation>("Reset");
        reset.contador = 1f;
        Engine.Frame(0.5f);
        // GetComponent gives the first armature component on the object, the one the DragonBones
        // stub's builder adds, so Start is expected to keep that built component in animacionn.
        Assert.Same(reset.GetComponent<DragonBones.UnityArmatureComponent>(), reset.animacionn);
        ClickTwiceThenAfterLock(reset.gameObject, "Reset: armature plays squat");
    }

    [Fact]
    public void ResolutionStartsWindowed380x600AndButtonsSetSizesThatLast()
    {
        Resolution resolution = Add<Resolution>("Resolution");
        Engine.Frame(0.5f);
        Assert.Equal((380, 600, false), (Screen.width, Screen.height, Screen.fullScreen));
        resolution.resolution1();
        // The frame after the button checks that Update does not put 380x600 back.
        Engine.Frame(0.5f);
        Assert.Equal((800, 600, false), (Screen.width, Screen.height, Screen.fullScreen));
        resolution.resolution4();
        Assert.Equal((1280, 720, false), (Screen.width, Screen.height, Screen.fullScreen));
        resolution.resolution5();
        // After resolution5 then resolution2, only the last button's size and mode are checked.
        resolution.resolution2();
        Assert.Equal((1920, 1080, true), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void ResolutionThreeLoadsStevenIntro()
    {
        Add<Resolution>("Resolution").resolution3();
        Assert.Equal(1, Count("Scene loaded: StevenIntro"));
    }

    [Fact]
    public void SetHalfResolutionTakesHalfTheDisplayFullscreen()
    {
        Add<SetHalfResolution>("Half");
        // The stub's display reports 1920x1080, so half is 960x540.
        Engine.Frame(0.5f);
        Assert.Equal((960, 540, true), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void SonidonuStopsItsSoundAndTurnsArmatureSourcesOffAndOnByName()
    {
        Sonidonu sonidonu = Add<Sonidonu>("Music");
        AudioSource music = sonidonu.gameObject.AddComponent<AudioSource>();
        music.Play();
        AudioSource four = Add<AudioSource>("Armature4");
        // Armature4 is hidden yet still expected to be switched; Armature6 matches neither name
        // and must never be turned off.
        four.gameObject.SetActive(false);
        AudioSource five = Add<AudioSource>("Armature5");
        AudioSource other = Add<AudioSource>("Armature6");
        // Start is expected to stop the Music object's playing sound.
        Engine.Frame(0.5f);
        Assert.False(music.isPlaying);
        sonidonu.audioControl();
        Assert.Equal((false, true), (four.enabled, five.enabled));
        sonidonu.audioControl2();
        Assert.Equal((false, false), (four.enabled, five.enabled));
        sonidonu.audioContro3();
        Assert.Equal((true, false), (four.enabled, five.enabled));
        sonidonu.audioControl4();
        Assert.Equal((true, true), (four.enabled, five.enabled));
        Assert.Equal(0, Count("Armature6: AudioSource off"));
    }

    [Fact]
    public void TistClickPlaysCountsAndReopensAfterContador()
    {
        TistClick tist = Add<TistClick>("Tist");
        tist.Audio = tist.gameObject.AddComponent<AudioSource>();
        tist.NoMouse = "normal";
        tist.contador = 1f;
        tist.resistencia = 3;
        GameObject[] objects = ActAndDesactive();
        tist.act = new[] { objects[0] };
        tist.desactive = new[] { objects[1] };
        // The frame comes first so Start runs before any click.
        Engine.Frame(0.5f);
        ClickTwiceThenAfterLock(tist.gameObject, "Tist: armature plays squat");
        // Two clicks counted after the lock cycle: two hits of three, one normal animation once
        // the lock ended, and two sounds.
        Assert.Equal(1, Count("Tist: armature plays normal"));
        Assert.Equal(2, Count("Tist: sound plays"));
        Assert.Equal(2, tist.daño);
        // Two hits are below resistencia 3, so the desactive object stays shown.
        Engine.Frame(0.5f);
        Assert.True(objects[1].activeSelf);
        // decha gives the third hit; the swap shows after the next frame.
        tist.decha();
        Engine.Frame(0.5f);
        Assert.True(objects[0].activeSelf);
        Assert.False(objects[1].activeSelf);
    }

    [Fact]
    public void TistClickDosPlaysOnMouseAndIgnoresClicksInsideContador()
    {
        TistClickDos dos = Add<TistClickDos>("Dos");
        dos.contador = 1f;
        Engine.Frame(0.5f);
        ClickTwiceThenAfterLock(dos.gameObject, "Dos: armature plays squat");
    }

    [Fact]
    public void DesaSwapsTimeSecondsAfterItStartsRunning()
    {
        desa script = Add<desa>("Desa");
        script.time = 1f;
        GameObject[] objects = ActAndDesactive();
        script.act = new[] { objects[0] };
        script.desactive = new[] { objects[1] };
        // Start arrives at time 0.5, so with time 1 the swap is due at 1.5: the frame to 1.0
        // leaves both objects as they were and the frame to 1.5 swaps them.
        Engine.Frame(0.5f);
        Engine.Frame(0.5f);
        Assert.True(objects[1].activeSelf);
        Engine.Frame(0.5f);
        Assert.True(objects[0].activeSelf);
        Assert.False(objects[1].activeSelf);
    }
}
