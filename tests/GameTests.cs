using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tap_Em_Up.Tests
{
    public class GameTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts with an empty record
        /// store.
        /// </summary>
        readonly string store = Directory.CreateTempSubdirectory().FullName;

        // Starts the game on the stand-in phone, with this test's own record store, types the lines and returns the screens.
        string Play(params string[] lines)
        {
            // The app runs as its own process because the phone's loop reads its standard input
            // and prints the screens to its standard output.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(App).Assembly.Location + "\"");
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.Environment["XDG_DATA_HOME"] = store;
            using (Process game = Process.Start(start))
            {
                // The whole script is written up front. Lines left after the app closes are never
                // read, such as the final tap in the first test.
                game.StandardInput.Write(string.Join("\n", lines) + "\n");
                // Closing input makes Console.ReadLine return null, which ends the phone's loop if
                // the app is still open. Without it, ReadToEnd would wait forever.
                game.StandardInput.Close();
                // Reading to the end before WaitForExit keeps a full output pipe from blocking the
                // child while the test waits on it.
                string screens = game.StandardOutput.ReadToEnd();
                game.WaitForExit();
                return screens;
            }
        }

        static string[] Pages(string screens)
        {
            // Multiline lets ^ and $ match at each line, so each "== Name" header gives one entry,
            // "(the app has closed)" included.
            return Regex.Matches(screens, "^== (.*)$", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void MainMenuReachesEachPageAndBackLeavesTheApp()
        {
            // Each back from a menu page returns to MainPage. The final back on MainPage is not
            // cancelled and finds no back entry, so the app closes.
            string screens = Play("tap button1", "back", "tap button2", "back", "tap button3", "back", "back", "tap button1");

            Assert.Equal(new[] { "MainPage", "selection", "MainPage", "hof", "MainPage", "help", "MainPage", "(the app has closed)" }, Pages(screens));
        }

        [Fact]
        public void BackOnAGameOrTargetPageGoesToTheMainMenu()
        {
            // A target page shows up twice when a value is typed, because each handled line prints
            // the screen again. A back on any game or target page gives MainPage rather than
            // selection.
            string screens = Play("tap button1", "tap button1", "back", "tap button1", "tap button2", "back",
                "tap button1", "tap button2", "type textBox1 1", "tap button1", "back", "tap button1", "tap button3", "back",
                "tap button1", "tap button3", "type textBox1 1", "tap button1", "back", "tap button1", "tap button4", "back",
                "tap button1", "tap button4", "type textBox1 1", "tap button1", "back", "back");

            Assert.Equal(new[] { "MainPage", "selection", "player1", "MainPage", "selection", "tgt1", "MainPage",
                "selection", "tgt1", "tgt1", "player2", "MainPage", "selection", "ThreePlayerTargetPage", "MainPage",
                "selection", "ThreePlayerTargetPage", "ThreePlayerTargetPage", "player3", "MainPage", "selection", "FourPlayerTargetPage", "MainPage",
                "selection", "FourPlayerTargetPage", "FourPlayerTargetPage", "player4", "MainPage", "(the app has closed)" }, Pages(screens));
        }

        [Fact]
        public void HelpTellsHowToPlay()
        {
            // A TextBlock without a name prints only its text, so the heading is a bare line.
            Assert.Contains("== help\nHow to play\n", Play("tap button3"));
        }

        [Fact]
        public void HallOfFameShowsADashWithNoRecord()
        {
            // EndsWith pins the dash to the last line, since hof is the final screen before input
            // runs out.
            Assert.EndsWith("== hof\nHall of Fame\nBest score:\ntextBlock2: -\n", Play("tap button2"));
        }

        [Fact]
        public void SinglePlayerCountsTapsAndStopKeepsTheBestScore()
        {
            string first = Play("tap button1", "tap button1", "tap button1", "tap button1", "tap button1", "tap button2", "ok", "tap button2");
            // Two taps score 2. The stop answered cancel leaves player1 in place; the one answered
            // ok leads to MainPage. That is why player1 appears four times.
            string second = Play("tap button1", "tap button1", "tap button1", "tap button1", "tap button2", "cancel", "tap button2", "ok", "tap button2");

            Assert.Contains("textBlock2: 3\ntextBlock1: \n", first);
            Assert.Contains("** Record: Wow, You've set a new record of 3 Taps !\n", first);
            Assert.EndsWith("textBlock2: 3\n", first);
            Assert.Contains("** Score: Gave up already? Your Score is 2 ! \nThe Highest score as of now is 3 !\n", second);
            Assert.Equal(new[] { "MainPage", "selection", "player1", "player1", "player1", "player1", "MainPage", "hof" }, Pages(second));
            // The best score of 3 from the first run survives, since both runs use this test's
            // store.
            Assert.EndsWith("textBlock2: 3\n", second);
        }

        [Fact]
        public void TwoPlayersRaceToTheTarget()
        {
            // "abc" fails to parse and keeps tgt1 on screen. With a target of 3, three taps on
            // button1 against one on button2 give the margin of 2.
            string screens = Play("tap button1", "tap button2", "type textBox1 abc", "tap button1", "type textBox1 3", "tap button1",
                "tap button1", "tap button1", "tap button2", "tap button1");

            Assert.Contains("textBox1: abc\n[button1] Go\n** Please enter a number between 1 and 1000\n== tgt1\n", screens);
            Assert.Contains("** 3 Taps to win!\n== player2\n", screens);
            Assert.Contains("** Winner: Red beats Blue by 2 Points!\n== MainPage\n", screens);
        }

        [Fact]
        public void ThreePlayersRaceToTheTarget()
        {
            // The first Go is tapped with an empty box, which gives the message. Then two taps on
            // button3 reach the target of 2.
            string screens = Play("tap button1", "tap button3", "tap button1", "type textBox1 2", "tap button1",
                "tap button3", "tap button2", "tap button3");

            Assert.Contains("== ThreePlayerTargetPage\nTaps to win (1 to 1000):\ntextBox1: \n[button1] Go\n** Please enter a number between 1 and 1000\n== ThreePlayerTargetPage\n", screens);
            Assert.Contains("** 2 Taps to win!\n== player3\n", screens);
            Assert.Contains("textBlock2: 1\n[button2] Blue\ntextBlock3: 1\n", screens);
            Assert.Contains("** Tap Master!: Green wins!\n== MainPage\n", screens);
        }

        [Fact]
        public void FourPlayersRaceToTheTarget()
        {
            string screens = Play("tap button1", "tap button4", "type textBox1 2", "tap button1",
                "tap button1", "tap button4", "tap button3", "tap button2", "tap button3");

            Assert.Contains("textBlock1: 1\n[button4] Green\ntextBlock2: 1\n[button3] Blue\ntextBlock3: 1\n[button2] Yellow\ntextBlock4: 1\n", screens);
            Assert.Contains("** Tap Master!: Blue wins!\n== MainPage\n", screens);
        }

        [Fact]
        public void CommentsFollowTheTapCount()
        {
            // Two taps reach player1, then 1000 taps each print a screen, so every count appears.
            // The checks sample the comment on both sides of the 10 threshold.
            string screens = Play(new[] { "tap button1", "tap button1" }.Concat(Enumerable.Repeat("tap button1", 1000)).ToArray());

            Assert.Contains("textBlock2: 9\ntextBlock1: \n", screens);
            Assert.Contains("textBlock2: 10\ntextBlock1: Keep tapping..!\n", screens);
            Assert.Contains("textBlock2: 100\ntextBlock1: Hey careful now..!\n", screens);
            Assert.Contains("textBlock2: 500\ntextBlock1: Why this Kolaveri?\n", screens);
            Assert.Contains("textBlock2: 1000\ntextBlock1: Your screen can take more ?\n", screens);
        }

        [Fact]
        public void TargetMustBeFrom1To1000()
        {
            // 0 and 1001 fail the range check and 99999999999 overflows Int32, which gives three
            // messages. 1000 is accepted as the upper bound.
            string screens = Play("tap button1", "tap button4", "type textBox1 0", "tap button1", "type textBox1 1001", "tap button1",
                "type textBox1 99999999999", "tap button1", "type textBox1 1000", "tap button1");

            Assert.Equal(3, Regex.Matches(screens, "Please enter a number between 1 and 1000").Count);
            Assert.Contains("** 1000 Taps to win!\n== player4\n", screens);
        }
    }
}
