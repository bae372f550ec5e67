// Starts a round of a level on the stand-in engine: dotnet run --project example -- SCENE MULTIPLIER THROWS SOUND < round.txt
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        Round.Start(int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]), args[3] == "on");
        Console.WriteLine("start: " + Round.Show());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "")
                continue;
            Round.Step(line);
            Console.WriteLine(line + ": " + Round.Show());
        }
    }
}
