/*
 * Runs a text-driven frame loop for the boot scene. A background thread queues lines typed on the
 * console. The main thread builds the boot object and then runs one engine frame per pass. On each
 * pass it either counts down a pending wait or takes one queued command. Run carries out that
 * command and returns how many frames to hold back the next one. The loop ends when quit is
 * requested, or when input has ended and the queue is empty.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;
using UnityEngine.StandIn;

// The boot scene: a GameObject with Main and VersionChecker, then the frame loop. Typed lines drive the text device:
// screen | click <path> | type <path> <text> | wait <frames> | quit
public static class Program
{
    public static void Main()
    {
        var lines = new BlockingCollection<string>();
        // Console.ReadLine blocks, so reading runs on a background thread that cannot keep the
        // process alive; CompleteAdding at end of input lets the loop notice IsCompleted.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();

        var boot = new GameObject("Main");
        boot.AddComponent<global::Main>();
        boot.AddComponent<VersionChecker>();
        int waiting = 0;
        while (!Engine.QuitRequested)
        {
            // Every command pass also runs a frame, so after "wait 3" the next command is taken
            // only once three more frames have passed.
            if (waiting > 0) waiting--;
            else if (lines.TryTake(out var line)) waiting = Run(line.Trim());
            else if (lines.IsCompleted) break;
            Engine.RunFrame();
            // FrameTime is in seconds; 0.02 gives a 20 ms sleep.
            Thread.Sleep((int)(Engine.FrameTime * 1000));
        }
    }

    static int Run(string line)
    {
        // At most three parts keeps the text of type whole: "type a/b hello world" gives path
        // "a/b" and text "hello world".
        string[] parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return 0;
        switch (parts[0])
        {
            case "screen": Console.WriteLine(Engine.Screen()); break;
            case "click": if (parts.Length < 2 || !Engine.Click(parts[1])) Console.WriteLine("no such object"); break;
            case "type": if (parts.Length < 3 || !Engine.Type(parts[1], parts[2])) Console.WriteLine("no such input"); break;
            // A wait with no number, or one that does not parse, waits a single frame.
            case "wait": return parts.Length > 1 && int.TryParse(parts[1], out int n) ? n : 1;
            case "quit": Engine.QuitRequested = true; break;
            default: Console.WriteLine("commands: screen, click <path>, type <path> <text>, wait <frames>, quit"); break;
        }
        return 0;
    }
}
