/*
 * Checks BoardModel and EasyAI directly, with no form: the opening position, flip finding, the
 * winner, the computer's move, and the console output of Tests.objectCopierTest. Apart from the
 * tests that call newGame, a fresh BoardModel is used as an empty board and discs are set by hand.
 * White = 1 and Black = 2 are the square values the model is expected to use. The squares helper
 * turns a Square list into sorted "x,y" strings, so checks don't depend on the order the model
 * builds its lists in.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using XNAWinformReversi;
using XNAWinformReversi.GameLogic;

namespace ReversiTests
{
    public class RulesTests
    {
        const int White = 1, Black = 2;

        static string[] squares(System.Collections.Generic.IEnumerable<Square> list)
        {
            return list.Select(sq => sq.x + "," + sq.y).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void newGameHasFourDiscsAndBlackToMoveWithFourMoves()
        {
            BoardModel model = new BoardModel();
            model.newGame();

            Assert.Equal(White, model.getSquareValue(3, 3));
            Assert.Equal(White, model.getSquareValue(4, 4));
            Assert.Equal(Black, model.getSquareValue(4, 3));
            Assert.Equal(Black, model.getSquareValue(3, 4));
            Assert.Equal(2, model.getBlackPieceCount());
            Assert.Equal(2, model.getWhitePieceCount());
            Assert.Equal(Black, model.getCurrentPlayer());
            // For example, (2,3) is legal because it brackets white (3,3) against black (4,3).
            Assert.Equal(new[] { "2,3", "3,2", "4,5", "5,4" }, squares(model.legalMovesList));
        }

        [Fact]
        public void loadPiecesToFlipFlipsOnlyABracketedLineOnAnEmptySquare()
        {
            BoardModel model = new BoardModel();
            model.setSquareValue(Black, 0, 3);
            model.setSquareValue(White, 1, 3);
            model.setSquareValue(White, 2, 3);
            // Looking west from (3,3), whites at (2,3) and (1,3) end at black (0,3), so both
            // should flip.
            Assert.True(model.loadPiecesToFlip(Black, 3, 3));
            Assert.Equal(new[] { "1,3", "2,3" }, squares(model.piecesToFlipList));

            // The square is taken, though a black disc there would bracket (1,3).
            Assert.False(model.loadPiecesToFlip(Black, 2, 3));
            // A false result is expected to leave the list empty, not holding the last call's
            // squares.
            Assert.Empty(model.piecesToFlipList);

            // Westward from (3,4) the white line runs off the edge with no black disc at its end.
            model.setSquareValue(White, 0, 4);
            model.setSquareValue(White, 1, 4);
            model.setSquareValue(White, 2, 4);
            Assert.False(model.loadPiecesToFlip(Black, 3, 4));
            Assert.Empty(model.piecesToFlipList);
        }

        [Fact]
        public void getWinnerFollowsTheCountsAndGivesEmptyForATie()
        {
            BoardModel model = new BoardModel();
            model.newGame();
            // The opening position is 2 to 2, and a tie is expected to give 0.
            Assert.Equal(0, model.getWinner());

            model.setSquareValue(Black, 0, 0);
            // loadPieceCount is called after each setSquareValue so that getWinner sees the new
            // counts: 3 black to 2 white here.
            model.loadPieceCount();
            Assert.Equal(Black, model.getWinner());

            model.setSquareValue(White, 0, 0);
            model.loadPieceCount();
            Assert.Equal(White, model.getWinner());
        }

        [Fact]
        public void easyAITakesACornerElseTheMostFlipsElseNothing()
        {
            // (3,5) flips two discs; the only other move flips one.
            BoardModel model = new BoardModel();
            // Black at (6,5) behind whites (5,5) and (4,5) makes (3,5) flip two; black (1,3)
            // behind white (1,2) makes (1,1) flip one.
            model.setSquareValue(White, 4, 5);
            model.setSquareValue(White, 5, 5);
            model.setSquareValue(Black, 6, 5);
            model.setSquareValue(White, 1, 2);
            model.setSquareValue(Black, 1, 3);
            EasyAI ai = new EasyAI(Black, model);
            Square move = ai.getComputerMove();
            Assert.Equal("3,5", move.x + "," + move.y);

            // A corner that flips one disc beats (3,5).
            model.setSquareValue(White, 1, 1);
            // Black (2,2) behind white (1,1) makes (0,0) a corner move, and the same EasyAI is
            // expected to see this change to the model.
            model.setSquareValue(Black, 2, 2);
            move = ai.getComputerMove();
            Assert.Equal("0,0", move.x + "," + move.y);

            BoardModel lone = new BoardModel();
            lone.setSquareValue(Black, 0, 0);
            // A lone black disc brackets nothing, so there is no legal move and null is expected.
            Assert.Null(new EasyAI(Black, lone).getComputerMove());
        }

        [Fact]
        public void objectCopierTestPrintsTheOccupiedSquaresOfEachBoard()
        {
            BoardModel board = new BoardModel();
            board.setSquareValue(White, 1, 2);
            BoardModel currentBoard = new BoardModel();
            currentBoard.setSquareValue(Black, 7, 0);

            // Console output is captured in a StringWriter and restored in finally, so a failing
            // call cannot leave other tests writing into it.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Tests.objectCopierTest(board, currentBoard);
            }
            finally
            {
                Console.SetOut(console);
            }

            string nl = Environment.NewLine;
            // For each board, the expected output is a label, each occupied square as "(x,y) =
            // value", and then a blank line.
            Assert.Equal("board array: (1,2) = 1" + nl + nl + "currentBoard array: (7,0) = 2" + nl + nl, output.ToString());
        }
    }
}
