/*
 * Runs the analyser on temporary files used as both the text and the pages, captures console
 * output, and checks that a single argument is refused.
 */
using System;
using System.IO;
using Pelteria.PlagiarismAnalyzer;
using Xunit;

public class CLIAnalyserTests
{
    public CLIAnalyserTests()
    {
        // The analyser reads this name for its User-Agent header, so it is set before each test.
        Pelteria.Program.InitSettings("DorneDor");
    }

    [Fact]
    public void PrintsTheShareOfEachPage()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        var text = Path.Combine(dir, "essay.txt");
        var part = Path.Combine(dir, "part.html");
        var whole = Path.Combine(dir, "whole.html");
        File.WriteAllText(text, "One two three four five six seven.");
        // With tags and case ignored, this page contains only "one two three four five", one of
        // the essay's three runs, giving 33%.
        File.WriteAllText(part, "<p>one TWO three</p> four <b>five</b> eight");
        File.WriteAllText(whole, "one two three four five six seven");
        var output = new StringWriter();
        Console.SetOut(output);
        new CLIAnalyser().Execute(new[] { text, part, whole });
        Assert.Equal(part + ": 33% copied\n" + whole + ": 100% copied\n", output.ToString());
    }

    [Fact]
    public void RefusesASingleArgument()
    {
        Assert.Throws<ArgumentException>(() => new CLIAnalyser().Execute(new[] { "essay.txt" }));
    }
}
