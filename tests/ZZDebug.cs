using UnityEngine;
using Xunit;
using Xunit.Abstractions;
namespace Game.Tests {
public class ZZDebug : EngineTest {
  readonly ITestOutputHelper o; public ZZDebug(ITestOutputHelper o){this.o=o;}
  [Fact] public void Dbg() {
    Application.logMessageReceived += (c, st, t) => { if (t == LogType.Exception || t== LogType.Error) o.WriteLine(t + ": " + c + "\n" + st); };
    UnityEngine.SceneManagement.SceneManager.sceneClasses["Intro"] = typeof(NamedAnimationEvent);
    Resources.Register(SheetDataIndex.resourceAssetName, SheetImport.ImportSheetDataIndex());
    new GameObject("GameLoader").AddComponent<GameLoader>();
    for (int i = 0; i < 30; i++) Host.Frame(0.033f);
    Host.SendAnimationEvent("OnNamedAnimationEvent", "IntroEnd"); for (int i = 0; i < 30; i++) Host.Frame(0.033f);
    var e = StageLoader.Instance().GetCurrentEncounter();
    var pr = (System.Collections.Generic.HashSet<string>)typeof(BattleState).GetField("pauseRequirements", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).GetValue(LocalPlayer.data.battleState);
    o.WriteLine("pause ids: " + string.Join(",", pr));
    foreach (TutorialFunnelId f in System.Enum.GetValues(typeof(TutorialFunnelId))) o.WriteLine(f + " " + LocalPlayer.data.tutorialFunnel.HasBeenShown(f));
    o.WriteLine("speech " + (Object.FindObjectOfType<SpeechBubble>() != null));
    o.WriteLine("paused " + LocalPlayer.data.battleState.IsPaused + " enc " + (e == null ? "null" : e.GetType().Name + " hp " + e.GetHealth()));
    for (int i = 0; i < 10; i++) { Input.Tap(new Vector2(540, 960)); Host.Frame(0.033f); Host.Frame(0.033f); }
    e = StageLoader.Instance().GetCurrentEncounter();
    o.WriteLine("after taps enc " + (e == null ? "null" : e.GetType().Name + " hp " + e.GetHealth()) + " coins " + LocalPlayer.data.funds.coins.Get() + " stage " + LocalPlayer.data.progress.stageNumber);
    for (int i = 0; i < 300; i++) { Host.Frame(0.033f); }
    e = StageLoader.Instance().GetCurrentEncounter();
    o.WriteLine("after 10s enc " + (e == null ? "null" : e.GetType().Name + " hp " + e.GetHealth()) + " coins " + LocalPlayer.data.funds.coins.Get() + " stage " + LocalPlayer.data.progress.stageNumber);
  }
}}
