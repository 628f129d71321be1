/*
 * Runs the game end to end: each test passes a command script to Program.Main through a redirected
 * console and matches everything printed against one regular expression. Run turns each comma into
 * a line break, so every command is a line, and each semicolon in the patterns into a step to the
 * next printed line, so the patterns are checked in order from the first line.
 */
using System;
using System.IO;
using Xunit;

public class GameTests
{
    // Patterns split by ; match the printed lines in turn
    static void Run(string commands, string patterns)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(commands.Replace(',', '\n')));
        Console.SetOut(output);
        Program.Main();
        // Two semicolons in a row skip a line unchecked, and with (?m) a $ ends the match at a
        // line end.
        Assert.Matches(@"(?m)\A" + patterns.Replace(";", ".*\n.*"), output.ToString());
    }

    [Fact]
    public void MenuPauseJumpAndCamera()
    {
        Run("PlayGame,Continuegame,PauseGame,press,ResumeGame,wait 30,release,wait 150,touch Player Ground,press,release,wait 10,press,release",
            @"scene 1 time 0:.*\d Instructions;time 1:.*\d Player;time 0:.*\d Pause;time 0:.*\d Pause;"
            + @"time 1:.*\d Player.0,0.2.*Camera.0,0.2.;Player.0,5.67;;Camera.0,-18.05;;Player played;;;;Player.0,-15.76");
    }

    [Fact]
    public void PlatformsScoreGameOverAndButtons()
    {
        Run("PlayGame,wait 200,Continuegame,wait 150,touch Platform Player,touch Platform Ground,touch Platform Player,touch Platform Player,"
            + "touch Platform Player,touch Platform Player,wait 150,touch Platform Destroyer,touch Player Platform,Restart,"
            + "touch Player GameOverPoint,MainMenu,MainMenu,touch Platform Player,QuitGame,PlayGame",
            ";GameOverPoint.0,0.$;;Platform.15.48,-2.33.$;Score :1;Score :1;;;;Score :5.*HighScore : 5;Platform.15.48,-2.33. Platform.14.78,-1.$;"
            + @"Platform.15.48,-2.33.$;Game Over;time 0:.*\d GameOver;scene 1 time 0: .*Score :0.*HighScore :5 Instructions;Game Over;"
            + @"time 0:.*\d GameOver;scene 0;scene 0;Unknown command: touch;Game has Quit;scene 0;$");
    }
}
