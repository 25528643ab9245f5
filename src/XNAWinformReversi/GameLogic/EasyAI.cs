/*
 * Picks a move for the computer's color greedily. It returns the first corner among the shuffled
 * legal moves, and otherwise keeps the move that flips the most pieces. Calling it overwrites the
 * shared model's legalMovesList and piecesToFlipList.
 */
using System.Linq;

namespace XNAWinformReversi.GameLogic
{
    public class EasyAI
    {
        enum Piece
        {
            White = 1,
            Black = 2
        }

        private int _playingColor;
        private BoardModel _model;
        public EasyAI(int color, BoardModel model)
        {
            _playingColor = color;
            _model = model;


        }

        public Square getComputerMove()
        {

            _model.loadLegalMoves(_playingColor);
            // Shuffling first makes ties random, since only a strictly larger flip count replaces
            // bestMove.
            _model.legalMovesList.Shuffle();
            int pieceCount = -1;
            Square bestMove = null;

            foreach (Square sq in _model.legalMovesList)
            {

                if (isCornerMove(sq.x, sq.y))
                {
                    return sq;
                }
                _model.loadPiecesToFlip(_playingColor, sq.x, sq.y);
                if (_model.piecesToFlipList.Count > pieceCount)
                {
                    bestMove = sq;
                    pieceCount = _model.piecesToFlipList.Count;
                }

            }


            // Stays null when the color has no legal move.
            return bestMove;

        }

        private bool isCornerMove(int x, int y)
        {
            return (x == 0 && y == 0) || (x == 7 && y == 0) || (x == 0 && y == 7) || (x == 7 && y == 7);
        }
    }
}
