/*
 * Runs Program.Main on a two-question pack file, with console input that picks AZ and Bir and then
 * types the answer. It checks that two questions were printed and that the question number reached
 * 2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>Answers the start's prompts: AZ, the first pack, then the answer's letters by key name.</summary>
    class Lines : TextReader
    {
        readonly Queue<string> given = new(new[] { "AZ", "Bir" });
        readonly List<XKey> pressed = new();

        public override string ReadLine()
        {
            if (given.Count > 0)
                return given.Dequeue();
            // Once the given lines are used up, each call returns the key name for the next answer
            // letter. When every letter is pressed it returns null, which ends the loop in Main.
            string answer = Player.Main.Cavabi;
            if (pressed.Count == answer.Length)
                return null;
            return Player.NextKey(answer[pressed.Count], pressed);
        }
    }

    [Fact]
    public void APlayerAnswersTheFirstQuestionAndSeesTheNext()
    {
        Player.StartMenu();
        string packs = Path.GetTempFileName();
        File.WriteAllText(packs, "Bir;Birinci sual;AT\nBir;İkinci sual;EV\n");
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new Lines());
        Program.Main(new[] { packs });
        // Distinct counts each printed question once, so a count of 2 means the second question
        // appeared.
        var questions = output.ToString().Split('\n').Where(line => line.StartsWith("Sual: ")).Distinct().ToList();
        Assert.Equal(2, questions.Count);
        Assert.Contains("SualNomre: \"2\"", output.ToString());
    }
}
