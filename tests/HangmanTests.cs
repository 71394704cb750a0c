using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

public class HangmanTests
{
    // Plays the built game in a terminal made by script, in a new folder whose list holds only word.
    static List<string> Play(string word, string input)
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(dir, "Data"));
        File.WriteAllText(Path.Combine(dir, "Data", "word_list.txt"), word + "\n");

        ProcessStartInfo start = new ProcessStartInfo("script") { WorkingDirectory = dir, RedirectStandardInput = true, RedirectStandardOutput = true };
        start.ArgumentList.Add("-qec");
        start.ArgumentList.Add("dotnet " + Path.Combine(AppContext.BaseDirectory, "Hangman.dll"));
        start.ArgumentList.Add("/dev/null");
        using Process game = Process.Start(start);
        game.StandardInput.Write(input);
        game.StandardInput.Close();
        string output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        Directory.Delete(dir, true);

        List<string> lines = new List<string>();
        foreach (string line in output.Split('\n'))
        {
            lines.Add(line.TrimEnd('\r'));
        }
        return lines;
    }

    [Fact]
    public void WinsOnTheWholeWordInAnyCase()
    {
        List<string> lines = Play("banana", "\n   \nA\na\nBANANA\nx");

        Assert.Contains("Word length: 6", lines);
        // Asked three times before "A": the empty line and the spaces cost nothing.
        Assert.Equal(3, lines.FindAll(line => line == "Current progress: ______").Count);
        Assert.Contains("Letter in position/s 2, 4, 6.", lines);
        Assert.Contains("Current progress: _a_a_a. Tries left: 6", lines);
        // A letter matches whatever its case, so "a" after "A" is a repeat that costs nothing.
        Assert.Contains("You already guessed 'a'. Tries left: 6", lines);
        Assert.Contains("You got it! The word was banana!", lines);
        Assert.Contains("Press any key to exit...", lines);
    }

    [Fact]
    public void WinsOnTheLastHiddenLetter()
    {
        // "n" shows the last hidden letters; the six misses after it would lose a game that went on.
        List<string> lines = Play("banana", "b\nA\nn\nq\nw\nx\ny\nz\nk\nj");

        Assert.Contains("You got it! The word was banana!", lines);
    }

    [Fact]
    public void LosesAfterSixMisses()
    {
        List<string> lines = Play("banana", "z\nz\napple\nq\nw\nx\ny\nk");

        Assert.Contains("Letter not in word. Tries left: 5", lines);
        Assert.Contains("You already guessed 'z'. Try again. Tries left: 5", lines);
        Assert.Contains("apple is not the word. Tries left: 4", lines);
        Assert.Contains("Letter not in word. Tries left: 0", lines);
        Assert.Contains("Incorrect! The word was banana.", lines);
        Assert.Contains("Press any key to exit...", lines);
        Assert.DoesNotContain("You got it! The word was banana!", lines);
    }
}
