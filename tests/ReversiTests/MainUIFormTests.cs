/*
 * Drives MainUIForm through real WinForms event pumping rather than calling the game classes
 * alone. newGame shows the form and waits for the first game to start. It then sets the player
 * boxes and presses New Game, so a fresh Controller picks up those choices. Clicks go straight to
 * the form's click handler as pixel positions, and each wait polls a form field while pumping
 * events. The tests cover a human move with ignored clicks, a computer-against-computer game
 * checked against the counts, and the pass and game-end rules of continueGame on a board set by
 * hand.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;
using XNAWinformReversi.GameLogic;
using XNAWinformReversi.UI_Forms;

namespace ReversiTests
{
    /// <summary>
    /// Needs an X display: run under xvfb-run.
    /// </summary>
    public class MainUIFormTests
    {
        const int User = 0, Computer = 1, White = 1, Black = 2;

        /// <summary>
        /// Application.DoEvents runs timer ticks and paints on this thread, so flips can finish
        /// while the test waits; the assert on each pass makes a stuck game fail with "timed out"
        /// instead of hanging.
        /// </summary>
        static void pumpUntil(Func<bool> done, int seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
            }
        }

        static MainUIForm newGame(int black, int white)
        {
            MainUIForm form = new MainUIForm();
            form.Show();
            // Shown runs startNewGame, which sets gameInProgress, so once this is true the form's
            // first game is running before the boxes change.
            pumpUntil(() => form.gameInProgress, 10);
            form.blackPlayerBox.SelectedIndex = black;
            form.whitePlayerBox.SelectedIndex = white;
            // startNewGame reads the box indices into a new Controller, so the players chosen
            // above take effect only from this click.
            form.newGameButton.PerformClick();
            return form;
        }

        static void click(MainUIForm form, int x, int y)
        {
            // The offset of 40 lands 15 pixels inside the square: for x = 3 the pixel is 190, (190
            // - 25) / 50 = 3.3, and the floor gives 3.
            form.boardDisplay1_MouseClick(form.boardDisplay1, new MouseEventArgs(MouseButtons.Left, 1, x * 50 + 40, y * 50 + 40, 0));
        }

        [Fact]
        public void aClickPlaysALegalSquareOnly()
        {
            using (MainUIForm form = newGame(User, User))
            {
                // (3,2) is one of Black's four opening moves and brackets (3,3), which leaves
                // Black 4, White 1.
                click(form, 3, 2);
                // Still Black's move while the flip runs: this click is ignored.
                click(form, 2, 3);
                // The turn passes to White only when flipTimer_Tick finds the animation finished,
                // so the test must pump until then.
                pumpUntil(() => form.playerTurn == White, 10);
                Assert.Equal("Black: 4", form.blackCount.Text);
                Assert.Equal("White: 1", form.whiteCount.Text);
                Assert.Equal(Black, form.boardDisplay1.baseBoardArray[3, 3]);

                // Clone gives a separate array, so the later comparison shows any change made by
                // the two clicks.
                int[,] before = (int[,])form.boardDisplay1.baseBoardArray.Clone();
                // (0,0) is empty but brackets nothing; the next click, at pixel -10, floors to x =
                // -1, which is off the board.
                click(form, 0, 0);
                click(form, -1, 3);
                Application.DoEvents();
                Assert.Equal(before, form.boardDisplay1.baseBoardArray);
                Assert.Empty(form.boardDisplay1.flipList);
                Assert.Equal(White, form.playerTurn);
            }
        }

        [Fact]
        public void computersPlayToAResultThatMatchesTheCounts()
        {
            using (MainUIForm form = newGame(Computer, Computer))
            {
                // The long limit allows for a whole game in which every move waits out its flip
                // animation on 15 ms ticks.
                pumpUntil(() => !form.gameInProgress, 300);
                int black = int.Parse(form.blackCount.Text.Substring("Black: ".Length));
                int white = int.Parse(form.whiteCount.Text.Substring("White: ".Length));
                int discs = 0;
                foreach (int square in form.boardDisplay1.baseBoardArray)
                {
                    discs += square == 0 ? 0 : 1;
                }
                // Every occupied square should be counted by exactly one label.
                Assert.Equal(discs, black + white);
                string expected = black > white ? "--- Black Wins ---" : white > black ? "--- White Wins ---" : "--- TIE ---";
                Assert.Equal(expected, form.resultLabel.Text);
            }
        }

        [Fact]
        public void aSideWithNoMovePassesAndTheGameEndsWhenNeitherCanMove()
        {
            using (MainUIForm form = newGame(User, User))
            {
                // This Controller is driven directly, so moves run with no flip timer and the
                // assertions can follow each call at once.
                Controller controller = new Controller(form, User, User);
                controller.newGame();
                BoardModel model = controller._model;
                // Let both sides be seen to move once, as in a game under way.
                model.setCurrentPlayer(White);
                controller.continueGame();

                // A lone white corner with a black disc beside it: Black cannot move, White can.
                for (int x = 0; x < 8; x++)
                {
                    for (int y = 0; y < 8; y++)
                    {
                        model.setSquareValue(0, x, y);
                    }
                }
                model.setSquareValue(White, 0, 0);
                model.setSquareValue(Black, 1, 0);
                model.setCurrentPlayer(Black);
                // The test expects a pass here: Black has no move, so the turn goes to White and
                // the game stays open.
                controller.continueGame();
                Assert.True(form.gameInProgress);
                Assert.Equal(White, form.playerTurn);
                Assert.Equal("", form.resultLabel.Text);

                // With (1,0) white too, no black disc is left and neither side can move, so the
                // game should end 2 to 0 for White.
                model.setSquareValue(White, 1, 0);
                model.setCurrentPlayer(Black);
                controller.continueGame();
                Assert.False(form.gameInProgress);
                Assert.Equal("--- White Wins ---", form.resultLabel.Text);
                Assert.Equal("White: 2", form.whiteCount.Text);
            }
        }
    }
}
