// Console stand-in for the Unity engine: it loads the scenes' objects, calls their messages, turns
// typed lines into taps and prints what the screen shows. It renders nothing.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Core.Domain;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityHost
{
    /// <summary>
    /// Runs the boot scene, then a round of the game scene at about 60 frames a second.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the boot scene's messages and prints the scene it asks for, then plays a round of
        /// GameScene. Typed lines are applied between frames, each frame sends Update and prints
        /// any changes, and the loop ends when a score appears or three seconds after quit.
        /// </summary>
        public static void Main()
        {
            var boot = new NavigateOnLoad();
            boot.SendMessage("Awake");
            boot.SendMessage("Start");
            Console.WriteLine("boot scene asks for scene " + SceneManager.RequestedBuildIndex);

            var scene = new GameScene();
            var typed = new ConcurrentQueue<string>();
            // Console.ReadLine blocks, so it runs on a background thread that hands lines over
            // through a concurrent queue and does not keep the process alive after Main returns.
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null) typed.Enqueue(line.Trim());
            }) { IsBackground = true }.Start();
            Console.WriteLine("type a sector to tap it (" + string.Join(", ", scene.Sectors.Keys) + "), or quit");

            scene.View.SendMessage("Awake");
            scene.View.SendMessage("Start");
            var shown = Print(scene, "");
            // MaxValue means no end is set yet; quit moves the end three seconds ahead, so frames
            // keep running after OnDestroy.
            var lastFrame = DateTime.MaxValue;
            while (DateTime.Now < lastFrame)
            {
                // Input is taken only before quit; after that, typed lines stay queued and are
                // ignored.
                while (lastFrame == DateTime.MaxValue && typed.TryDequeue(out var line))
                {
                    if (line == "quit")
                    {
                        scene.View.SendMessage("OnDestroy");
                        lastFrame = DateTime.Now.AddSeconds(3);
                        Console.WriteLine("left the game scene; frames go on for 3 s");
                    }
                    else if (Enum.TryParse(line, true, out BrainSector brainSector) && scene.Sectors.ContainsKey(brainSector))
                    {
                        Console.WriteLine("tap " + brainSector);
                        scene.Sectors[brainSector].button.onClick.Invoke();
                    }
                    else Console.WriteLine("no sector named " + line);
                }
                scene.View.SendMessage("Update");
                shown = Print(scene, shown);
                // The end screen's text stays null until a score is shown, so a non-null text
                // means the round finished.
                if (scene.ScoreText.text != null)
                {
                    Console.WriteLine("end screen: score " + scene.ScoreText.text);
                    var navigationButton = new Button();
                    navigationButton.onClick.AddListener(() => new Navigation().LoadScene(2));
                    navigationButton.onClick.Invoke();
                    Console.WriteLine("end screen's button asks for scene " + SceneManager.RequestedBuildIndex);
                    return;
                }
                Thread.Sleep(16);
            }
        }

        /// <summary>
        /// Prints a tap's sound and cooldowns as they start, and the head and points when they change.
        /// </summary>
        private static string Print(GameScene scene, string shown)
        {
            if (scene.BrainTouchedSfx.isPlaying) Console.WriteLine("sound: brain touched");
            // The sound is stopped once it is reported, so each tap prints one sound line.
            scene.BrainTouchedSfx.Stop();
            foreach (var sector in scene.Sectors.Values.Where(it => it.animator.GetBool("Cooldown")))
            {
                Console.WriteLine(sector.BrainSector + " cooldown " + (1f / sector.animator.speed) + " s");
                // Clearing the trigger makes each cooldown print once, when it starts.
                sector.animator.ResetTrigger("Cooldown");
            }
            var screen = string.Join(" ", scene.Pieces.Select(it => it.Key + (it.Value.GetBool("Broken") ? ":BROKEN" : ":intact")))
                + " | points " + scene.PointsText.text;
            // The screen line prints only when it differs from the previous one, which is passed
            // in as shown and returned for the next call.
            if (screen != shown) Console.WriteLine(screen);
            return screen;
        }
    }
}
