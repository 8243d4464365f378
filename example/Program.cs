// Does the engine's part for one level: builds its objects, sends the scripts' messages frame by
// frame, with hits and trigger entries along the way, and prints what the scripts show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Holds every object built through Add: only these get Start and Update. The controls, fail
// canvas, terrain and wall are built directly and get no messages.
var scripted = new List<GameObject>();
T Add<T>(string name, string tag = "Untagged") where T : Component, new()
{
    var component = new GameObject(name) { tag = tag }.AddComponent<T>();
    scripted.Add(component.gameObject);
    return component;
}

var car = Add<Rigidbody>("Car", "Player").gameObject;
car.AddComponent<TimerCrashes>();
var carCollider = car.AddComponent<Collider>();
var timerText = Add<Text>("TimerText");
var chances = Add<Text>("Chances", "Value");
// Nine control objects; the timer gets the first eight, and all nine count toward "controls x/9".
string[] tags = { "Gas", "Brake", "NvL", "NvR", "KMH", "Pause", "SwitchCamera", "GearBox", "Steer" };
var c = tags.Select(t => new GameObject(t) { tag = t }).ToArray();
var failed = new GameObject("FailedCanvas") { tag = "Failed" };
Add<adsJD>("AddManager");
// Two chances: the crash test shows a terrain hit costs none, so the wall hits in frames 8 and 12
// bring the count from 2 to 1 and then to 0.
Add<LevelController>("LevelController").chances = 2;
var timer = Add<Timer>("Timer");
// The timer test expects failure once the value falls under one. Here 17 frames of 0.25 s take 5
// down to 0.75, which happens only in the last frame.
timer.value = 5;
timer.failed = failed;
(timer.Gas, timer.Brake, timer.NvLeft, timer.NvRight, timer.SpeedMeter, timer.PauseB, timer.SwitchCamera, timer.Gear) =
    (c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7]);
var hint = Add<Text>("Hint");
hint.gameObject.AddComponent<ShowMessage>().message = hint;
var obstacle = Add<Rotate>("Obstacle").transform;
obstacle.position = new Vector3(4, 0, 3);
var camera = Add<RotateCamera>("Camera");
camera.target = car.transform;
camera.speed = 2;
camera.transform.position = new Vector3(0, 2, -8);
var terrain = new Collision(new GameObject("Terrain") { tag = "terrain" });
var wall = new Collision(new GameObject("Wall"));
// These start hidden: Spot shows ParkSpot and Arrow2 on the first entry, and Finish4 shows
// Arrow1(2) and ParkSpt1, as the tests check.
var markers = new[] { "ParkSpot", "Arrow2", "Arrow1(2)", "ParkSpt1" }.Select(n => Add<MeshRenderer>(n)).ToArray();
foreach (var marker in markers) marker.enabled = false;
var spot = Add<Triger>("Spot").gameObject;
var finish1 = Add<TriggerLevel1>("Finish1").gameObject;
var finish3 = Add<TriggerLevel3>("Finish3").gameObject;
var finish4 = Add<TriggerLevel4>("Finish4").gameObject;

// Start goes once to each registered object, in creation order, before the first frame.
foreach (var o in scripted) o.SendMessage("Start");
Console.WriteLine("hint: " + hint.text);

for (int frame = 1; frame <= 17; frame++)
{
    Time.deltaTime = 0.25f;
    Time.time += Time.deltaTime;
    // Events go in before Update in the same frame, so that frame's printed line already shows
    // their effect.
    if (frame == 2) car.SendMessage("OnCollisionEnter", terrain);
    // Entering at frames 4 and 10: the first entry shows the markers, and the second clears the
    // level.
    if (frame is 4 or 10) { spot.SendMessage("OnTriggerEnter", carCollider); finish4.SendMessage("OnTriggerEnter", carCollider); }
    if (frame == 6) finish1.SendMessage("OnTriggerEnter", carCollider);
    // Three frames of staying; the Level 3 trigger should log its clear only once.
    if (frame is >= 7 and <= 9) finish3.SendMessage("OnTriggerStay", carCollider);
    if (frame is 8 or 12) car.SendMessage("OnCollisionEnter", wall);
    foreach (var o in scripted) o.SendMessage("Update");

    var shown = markers.Where(m => m.enabled).Select(m => m.gameObject.name).ToList();
    if (failed.activeSelf) shown.Add("FailedCanvas");
    Console.WriteLine($"frame {frame}: timer {timerText.text}, chances {chances.text}, obstacle {obstacle.position}, " +
        $"camera {camera.transform.position}, controls {c.Count(x => x.activeSelf)}/9, shown: {string.Join(" ", shown)}");
}
