// Plays the engine's part for one scene: makes its objects with the scripts on them, set as the
// inspector would, then runs frames, clicks and button presses through the engine's stand-in.
using System;
using UnityEngine;

Step("Make the scene: the act objects start hidden, Music plays, one Armature4 is inactive");
TistClick tist = Add<TistClick>("Tist");
tist.Audio = tist.gameObject.AddComponent<AudioSource>();
tist.NoMouse = "normal";
tist.resistencia = 3;
tist.contador = 1f;
// Act objects begin hidden and desactive ones shown, and SetActive prints only on a change, so a
// later swap prints one shown and one hidden line.
tist.act = new[] { Hidden("TistAct") };
tist.desactive = new[] { new GameObject("TistDesactive") };
TistClickDos dos = Add<TistClickDos>("TistDos");
dos.contador = 1f;
ResetAnimation reset = Add<ResetAnimation>("Reset");
reset.contador = 1f;
ActiveTistSong song = Add<ActiveTistSong>("Song");
song.Audio = song.gameObject.AddComponent<AudioSource>();
song.TimeSongTist = 1f;
Add<DesactiveStart>("Start").tetasM = new GameObject("tetasM");
Enemy enemy = Add<Enemy>("Enemy");
enemy.resistencia = 2;
enemy.act = new[] { Hidden("EnemyAct") };
enemy.desactive = new[] { new GameObject("EnemyDesactive") };
desa desa = Add<desa>("Desa");
desa.time = 1f;
desa.act = new[] { Hidden("DesaAct") };
desa.desactive = new[] { new GameObject("DesaDesactive") };
Add<SetHalfResolution>("Half");
Resolution resolution = Add<Resolution>("Resolution");
Add<falsemask>("Mask").tiempo = 1f;
Sonidonu sonidonu = Add<Sonidonu>("Music");
// The Music object's sound is already playing when the first frame sends Start.
sonidonu.gameObject.AddComponent<AudioSource>().Play();
// Two separate objects share the name Armature4; the second is hidden before any frame, so a
// search by name also meets an inactive one.
Add<AudioSource>("Armature4");
Add<AudioSource>("Armature4").gameObject.SetActive(false);
Add<AudioSource>("Armature5");

Step("First frame: the scripts start, Resolution sets 380x600 windowed");
// The clock goes from 0 to 0.5; Start, then Update, reach each enabled script on an active object.
Engine.Frame(0.5f);
Step("Click Tist, TistDos, Reset and Song twice each: the second click falls inside the lock, or starts Song's second delay");
// Both clicks land at time 0.5 with no frame between, so nothing the first click schedules can run
// before the second.
foreach (MonoBehaviour clicked in new MonoBehaviour[] { tist, dos, reset, song })
{
    Engine.Click(clicked.gameObject);
    Engine.Click(clicked.gameObject);
}
Step("One second later: the locks end, Tist plays normal, Song plays once for each click and Desa swaps its objects");
// The clock moves from 0.5 to 1.5, so coroutines and Invokes the clicks left due one second on run
// here, coroutines first.
Engine.Frame(1f);
Step("Click Tist again, its lock over: a second hit");
Engine.Click(tist.gameObject);
Step("Press Tist's decha, the third hit, and Enemy's sumar, one hit of two");
tist.decha();
enemy.sumar();
// Each half-second frame lets anything due within it run before the next step.
Engine.Frame(0.5f);
Step("Press Enemy's sumar again: two hits of two");
enemy.sumar();
Engine.Frame(0.5f);
Step("Press Enemy's eight link buttons");
enemy.abrirwebPC();
enemy.abrirwebMobilWeb();
enemy.abrirwebPCIxvalio();
enemy.abrirwebMobilWebIxvalio();
enemy.abrirwebPCNorsavel();
enemy.abrirwebMobilWebNorsavel();
enemy.abrirwebPCWes();
enemy.abrirwebMobilWes();
Step("Press Resolution's buttons 1, 2, 4, 5 and 3");
resolution.resolution1();
resolution.resolution2();
resolution.resolution4();
resolution.resolution5();
resolution.resolution3();
Step("Press Sonidonu's buttons: Armature4 and Armature5 off, then on again");
sonidonu.audioControl();
sonidonu.audioControl2();
sonidonu.audioContro3();
sonidonu.audioControl4();

static T Add<T>(string name) where T : Component
{
    return new GameObject(name).AddComponent<T>();
}

// Deactivated before any frame, so scripts on it would get neither Start nor Update.
static GameObject Hidden(string name)
{
    GameObject hidden = new GameObject(name);
    hidden.SetActive(false);
    return hidden;
}

// Prints a marker so each step's printed effects can be told apart.
static void Step(string what)
{
    Console.WriteLine("-- " + what);
}
