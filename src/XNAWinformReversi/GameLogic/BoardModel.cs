/*
 * Holds Reversi game state as an 8x8 int grid of piece codes and computes moves from it. newGame
 * sets the four center pieces with black to move, then fills legalMovesList and the piece counts.
 * loadPiecesToFlip tests one square by walking the eight steps from loadDirectionList, and
 * loadLegalMoves runs it on every square. Both write into public lists that the caller reads
 * afterwards, so each call replaces what the previous one left. The piece getters and getWinner
 * use cached totals that change only when loadPieceCount runs.
 */
using System.Collections.Generic;
using System.Linq;
using XNAWinformReversi.CustomControls;

namespace XNAWinformReversi.GameLogic
{
    public class BoardModel
    {
        private enum Piece
        {
            Empty = 0,
            White = 1,
            Black = 2
        }

        /// <summary>
        /// Public names for the private codes, with the same numbers.
        /// </summary>
        public enum Status { Empty = Piece.Empty, White = Piece.White, Black = Piece.Black }

        private List<Direction> _directionList;

        private int _currentPlayer;
        private int _blackPieceCount;
        private int _whitePieceCount;

        /// <summary>
        /// Indexed [x, y]; cells written through setSquareValue hold only 0, 1 or 2, though the
        /// public setter lets callers swap in another array.
        /// </summary>
        public int[,] _board2DArray { get; set; }
        public List<Square> legalMovesList { get; set; }
        public List<Square> piecesToFlipList { get; set; }

        public BoardModel()
        {
            _board2DArray = new int[8, 8];
            this.resetBoardArray();
            this.loadDirectionList();
            legalMovesList = new List<Square>();
            piecesToFlipList = new List<Square>();
        }

        public int getSquareValue(int x, int y)
        {
            // -1 marks off-board coordinates; loadPiecesToFlip relies on it never matching a
            // color, so its scans stop at the edge.
            int value = -1;
            if (isOnBoard(x, y))
            {
                value = _board2DArray[x, y];
            }
            return value;
        }

        public void setSquareValue(int color, int x, int y)
        {
            // Invalid coordinates or colors are ignored silently, leaving the square unchanged.
            if (isOnBoard(x, y))
            {
                if (color == (int)Piece.Empty
                     || color == (int)Piece.White
                     || color == (int)Piece.Black)
                {
                    _board2DArray[x, y] = color;
                }
            }
        }

        public int getCurrentPlayer()
        {
            return _currentPlayer;
        }

        public void setCurrentPlayer(int color){
            // Empty or unknown values leave the current player unchanged.
            if(color == (int)Piece.White || color == (int)Piece.Black){
                _currentPlayer = color;
            }
        }

        public int getWhitePieceCount(){
            return _whitePieceCount;
        }

        public int getBlackPieceCount(){
            return _blackPieceCount;
        }

        /// <summary>
        /// Returns whether color has any move. Because loadPiecesToFlip clears piecesToFlipList for
        /// each square, afterwards the list holds only the result for (7, 7), so call
        /// loadPiecesToFlip again for the chosen move.
        /// </summary>
        public bool loadLegalMoves(int color)
        {
            legalMovesList.Clear();
            bool result = false;
            for (int x = 0; x < 8; x++)
            {
                for (int y = 0; y < 8; y++)
                {
                    if (this.loadPiecesToFlip(color, x, y))
                    {
                        result = true;
                        Square sq = new Square(x, y);
                        legalMovesList.Add(sq);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true and fills piecesToFlipList when placing color on the start square would
        /// flip at least one piece. For example, with black at (2, 3) in the opening, stepping east
        /// finds (3, 3) white, so the walk goes on to (4, 3), which is black. It then walks back,
        /// adds (3, 3) and stops at the start.
        /// </summary>
        public bool loadPiecesToFlip(int color, int xStart, int yStart)
        {
            bool result = false;
            piecesToFlipList.Clear();
            int opponentColor = getOpponentColor(color);
            int squareColor = (int)Piece.Empty;


            // Relies on Empty being the lowest value: any occupied square reads as greater and is
            // not a legal move.
            if (!isOnBoard(xStart, yStart) || getSquareValue(xStart, yStart) > (int)Piece.Empty)
            {
                return false;
            }

            // check all directions from the position
            foreach (Direction dir in _directionList)
            {
                // continue looping in a given direction until square empty, or color found

                int xCur = xStart;
                int yCur = yStart;

                xCur += dir.xDir;
                yCur += dir.yDir;


                // Stops at an empty square, an own piece, or -1 past the edge; the break ends the
                // walk as soon as it leaves the board.
                while (getSquareValue(xCur, yCur) == opponentColor)
                {


                    xCur += dir.xDir;
                    yCur += dir.yDir;
                    if (!isOnBoard(xCur, yCur))
                    {
                        break;
                    }
                }

                // An empty or off-board end square (0 or -1) never equals color, so that direction
                // adds nothing.
                squareColor = getSquareValue(xCur, yCur);
                // If the square is the given color, all squares between original point and this square flip
                if (squareColor == color)
                {
                    // If an own piece sits right next to the start, the first step back reaches
                    // the start and nothing is added, so a direction counts only with at least one
                    // opponent piece in between.
                    while (true)
                    {
                        xCur -= dir.xDir;
                        yCur -= dir.yDir;
                        // loop backwards to flip
                        if (xCur == xStart && yCur == yStart)
                        {
                            break;
                        }
                        Square sq = new Square(xCur, yCur);
                        piecesToFlipList.Add(sq);
                        result = true;

                    }

                }
            }

            return result;
        }

        public void newGame()
        {
            this.resetBoardArray();
            // Black always moves first; white at (3, 3) and (4, 4) with black at (4, 3) and (3, 4)
            // form the diagonal start.
            this.setCurrentPlayer((int)Piece.Black);
            this.setSquareValue((int)Piece.White, 3, 3);
            this.setSquareValue((int)Piece.Black, 4, 3);
            this.setSquareValue((int)Piece.Black, 3, 4);
            this.setSquareValue((int)Piece.White, 4, 4);
            // Leaves black's four opening moves in legalMovesList.
            this.loadLegalMoves(_currentPlayer);
            this.loadPieceCount();
        }

        private void resetBoardArray()
        {
            for (int x = 0; x < 8; x++)
            {
                for (int y = 0; y < 8; y++)
                {
                    this.setSquareValue((int)Piece.Empty, x, y);
                }
            }
        }

        private void loadDirectionList()
        {
            _directionList = new List<Direction>();
            Direction north = new Direction(0, -1);
            Direction northeast = new Direction(1, -1);
            Direction east = new Direction(1, 0);
            Direction southeast = new Direction(1, 1);
            Direction south = new Direction(0, 1);
            Direction southwest = new Direction(-1, 1);
            Direction west = new Direction(-1, 0);
            Direction northwest = new Direction(-1, -1);
            _directionList.Add(north);
            _directionList.Add(northeast);
            _directionList.Add(east);
            _directionList.Add(southeast);
            _directionList.Add(south);
            _directionList.Add(southwest);
            _directionList.Add(west);
            _directionList.Add(northwest);
        }

        public void loadPieceCount()
        {
            // Recounts from scratch, so it must run after any board change for the getters and
            // getWinner to be current.
            _blackPieceCount = 0;
            _whitePieceCount = 0;
            for (int x = 0; x < 8; x++)
            {
                for (int y = 0; y < 8; y++)
                {
                    int pieceValue = this.getSquareValue(x, y);
                    if (pieceValue == (int)Piece.Black)
                    {
                        _blackPieceCount += 1;
                    }
                    else if (pieceValue == (int)Piece.White)
                    {
                        _whitePieceCount += 1;
                    }
                }
            }
        }

        public int getOpponentColor(int color)
        {
            // Any value other than Black, including Empty, yields Black.
            int opponentColor = -1;
            if (color == (int)Piece.Black)
            {
                opponentColor = (int)Piece.White;
            }
            else
            {
                opponentColor = (int)Piece.Black;
            }
            return opponentColor;
        }

        public int getWinner()
        {
            // Equal counts return Empty (0), which marks a draw.
            int winner = (int)Piece.Empty;
            if (this.getBlackPieceCount() < this.getWhitePieceCount())
            {
                winner = (int)Piece.White;
            }
            else if (this.getWhitePieceCount() < this.getBlackPieceCount())
            {
                winner = (int)Piece.Black;
            }
            return winner;
        }

        private bool isOnBoard(int x, int y)
        {
            // Valid indices are 0 to 7 on both axes.
            return (x >= 0 && x <= 7 && y >= 0 && y <= 7);
        }
    }
}
