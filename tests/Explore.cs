using System;
using System.IO;
using System.Text;
using UnityEngine.StandIn;
using Xunit;

// TEMPORARY exploration (tests helper): replays /tmp/team/jobs/<n>.cmd after the login prefix, writing screens.
[Collection("Game")]
public class Explore
{
    public Explore(GameFixture game) { }

    [Fact]
    public void Run()
    {
        string jobs = Environment.GetEnvironmentVariable("EXPLORE");
        if (jobs == null) return;
        int skip = File.ReadAllLines("/tmp/team/login.txt").Length;
        foreach (string job in jobs.Split(','))
        {
            var sb = new StringBuilder();
            sb.AppendLine("### start\n" + Engine.Screen());
            Engine.Click("downView/wordTabBtn"); Engine.RunFrames(30);
            sb.AppendLine("### after world tab\n" + Engine.Screen());
            string[] lines = File.ReadAllLines((job.StartsWith("/") ? job : "/tmp/team/jobs/" + job + ".cmd"));
            for (int i = skip; i < lines.Length; i++)
            {
                string l = lines[i]; string[] p = l.Split(' ', 3);
                sb.AppendLine(">> " + l);
                if (p[0] == "screen") sb.AppendLine(Engine.Screen());
                else if (p[0] == "click") sb.AppendLine("   -> " + Engine.Click(p[1]));
                else if (p[0] == "type") sb.AppendLine("   -> " + Engine.Type(p[1], p[2]));
                else if (p[0] == "wait") for (int f = 0; f < int.Parse(p[1]); f++) { Engine.RunFrame(); System.Threading.Thread.Sleep(5); }
            }
            sb.AppendLine("### end\n" + Engine.Screen());
            File.WriteAllText("/tmp/explore/" + Path.GetFileName(job) + ".txt", sb.ToString());
        }
    }
}
