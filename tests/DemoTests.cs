/*
 * Runs the example host as a separate dotnet process for each scene, feeding it frames as input
 * lines, and checks what it prints. The four tests cover the fade alphas, submitting and viewing
 * high scores, the leaderboard dropping a submit that comes too soon, and the arrow buttons
 * stepping the animation and hiding at each end.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class DemoTests {
	// What Start printed, then each frame as "LINE\nOUTPUT".
	static string[] Frames (string input, params string[] args){
		ProcessStartInfo start = new("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
		foreach (string arg in args) start.ArgumentList.Add(arg);
		using Process process = Process.Start(start);
		process.StandardInput.Write(input);
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		// Prefixing a newline lets the first echoed line split like the rest, so frames[0] holds
		// Start's output and frames[n] begins with the nth input line.
		return ("\n" + output).Split("\n> ");
	}
	[Fact]
	public void FadeDrawsFallingAlphaThenDisablesItself (){
		string[] frames = Frames("\n\n\n\n\n\n\n", "fade");
		double[] alphas = frames.SelectMany(frame => frame.Split('\n').Skip(1)).Where(line => line != "").Select(line => double.Parse(line.Replace("DrawTexture alpha ", ""), CultureInfo.InvariantCulture)).ToArray();
		Assert.Equal(new[] { 0.8, 0.6, 0.4, 0.2 }, alphas, (a, b) => Math.Abs(a - b) < 0.0001);
	}
	[Fact]
	public void HighScoresSubmitsRoundedBestAndViewsBoard (){
		string[] frames = Frames("type Bob\nclick Submit\nclick View\nclick Back\n", "highscores", "BestDistance=1234.6", "UserName=Ann");
		Assert.Equal("1235\nAnn", frames[0].Trim());
		Assert.Contains("Label 1. Bob 1235", frames[3]);
		Assert.DoesNotContain("Box", frames[3]);
		Assert.Contains("Box High Scores demo", frames[4]);
		Assert.DoesNotContain("1.", frames[4]);
	}
	[Fact]
	public void LeaderboardIgnoresSubmitsForThreeSeconds (){
		// Submit is clicked at times 1, 2 and 6; the second click falls within three seconds of
		// the first and is dropped, so the board viewed at frame 10 holds two scores.
		string[] frames = Frames("click Submit\nclick Submit\n\n\n\nclick Submit\n\n\n\nclick View\n", "leaderboard");
		int[] scores = Regex.Matches(frames[10], @"Label \d\. Player 1 (\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
		Assert.Equal(2, scores.Length);
		Assert.True(scores[0] >= scores[1]);
		Assert.All(scores, score => Assert.InRange(score, 500, 899999));
	}
	[Fact]
	public void ArrowsStepAnimerAndHideAtEachEnd (){
		string[] frames = Frames("click rightButton\nclick leftButton\n" + string.Concat(Enumerable.Repeat("click rightButton\n", 15)) + "click leftButton\n", "arrows");
		string left = "\nGUITexture leftButton", right = "\nGUITexture rightButton";
		Assert.Equal("click leftButton" + right, frames[2].Trim());
		for (int i = 1; i < 14; i++) Assert.Equal("click rightButton\n" + i + left + right, frames[2 + i].Trim());
		// At 14 only the left button shows, so the next right click reaches no script and frame 17
		// prints no value; a left click then brings it to 13.
		Assert.Equal("click rightButton\n14" + left, frames[16].Trim());
		Assert.Equal("click rightButton" + left, frames[17].Trim());
		Assert.Equal("click leftButton\n13" + left + right, frames[18].Trim());
	}
}
