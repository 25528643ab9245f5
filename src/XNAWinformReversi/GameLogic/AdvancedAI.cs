/*
 * Chooses and plays the computer player's move in Reversi. getMove plays the first legal corner
 * move it finds. Otherwise it sets a search depth from the difficulty and runs a depth-limited
 * minimax search with alpha-beta pruning. The search tries each move on a copy of the board and
 * scores the leaves with the board's own score. The move is sent to the form through startMove,
 * which uses the form that getMove stores, so a search started by getMove has a form to send it
 * to. The fields searchDepth, nextPlayer and moveValue are shared by every level of the recursion.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using XNAWinformReversi.UI_Forms;

namespace XNAWinformReversi.GameLogic
{
    class AdvancedAI 
    {
        enum Piece
        {
            White = 1,
            Black = 2
        }

        enum Difficulty
        {
            Novice = 0,
            Easy = 1,
            Intermediate = 2,
            Expert = 3
        }

        private int _difficulty;
        int playerColor, nextPlayer, searchDepth, moveValue;
        private MainUIForm _form;
        private BoardModel _model;
        /// <summary>
        /// Set when a corner move has been played, so the search is skipped; getMove clears it
        /// again before returning.
        /// </summary>
        private Boolean tookCorner;
        public AdvancedAI(int color, int difficulty, BoardModel model)
        {
            this.playerColor = color;
            this._difficulty = difficulty;
            this._model = model;
        }

        /// <summary>
        /// Maps difficulty 0 to 3 onto depths 1, 3, 4 and 5. Any other value leaves searchDepth as
        /// it was.
        /// </summary>
        private void setDifficulty()
        {
            if (_difficulty == ((int)Difficulty.Novice))
                searchDepth = 1;
            else if (_difficulty == ((int)Difficulty.Easy))
                searchDepth = 3;
            else if (_difficulty == ((int)Difficulty.Intermediate))
                searchDepth = 4;
            else if (_difficulty == ((int)Difficulty.Expert))
                searchDepth = 5;
        }
        /// <summary>
        /// White becomes Black, and every other value, Black included, becomes White.
        /// </summary>
        private int changeColor(int color)
        {
            if (color == (int)Piece.White)
                color = (int)Piece.Black;
            else
                color = (int)Piece.White;

            return color;
        }
        /// <summary>
        /// The game is over only when neither colour has a legal move.
        /// </summary>
        private Boolean checkGameOver(BoardModel board)
        {
            bool whiteLegalMove = board.loadLegalMoves((int)Piece.White);
            bool blackLegalMove = board.loadLegalMoves((int)Piece.Black);

            if (whiteLegalMove == false && blackLegalMove == false)
                return true;
            else
                return false;
        }
        private int calcScore(BoardModel board)
        {
            board.loadPieceCount();
            int moveValue = board.getScore();

            return moveValue;
        }
        /// <summary>
        /// Matches only the four corners of the 8x8 board, (0,0), (7,0), (0,7) and (7,7).
        /// </summary>
        private Boolean isCornerMove(int x, int y)
        {
            if (x == 0 && y == 0 || x == 7 && y == 0 || x == 0 && y == 7 || x == 7 && y == 7)
                return true;
            else
                return false;
        }
        public void getMove(MainUIForm form)
        {
            _form = form;
            _model.loadLegalMoves(playerColor);

            // The first corner in list order wins, and the break stops any second move from being
            // played.
            foreach (Square square in _model.legalMovesList)
            {
                if (isCornerMove(square.x, square.y)){
                    _form.startMove(playerColor, square.x, square.y);
                    tookCorner = true;
                    break;
                }
            }
            if (!tookCorner)
            {
                setDifficulty();
                startGetBestMove(_model);
            }
            tookCorner = false;
        }
        public void startGetBestMove(BoardModel board)
        {
            getBestMove(board, searchDepth, playerColor, Int32.MinValue, Int32.MaxValue);
        }
        public int getBestMove(BoardModel board, int depth, int currentPlayer, int alpha, int beta)
        {
            //base case - game is over
            if (checkGameOver(board))
            {
                // Finished games score ±100 by sign, so a score of 3 gives 100 and a drawn score
                // of 0 gives -100.
                int finalScore = calcScore(board);

                if (finalScore > 0)
                    moveValue = 100;
                else
                    moveValue = -100;

                return moveValue;
            }

            //base case - depth is 0 (end of search tree)
            if (depth == 0)
            {
                moveValue = calcScore(board);
                return moveValue;
            }

            //current player cannot move
            if (!board.loadLegalMoves(currentPlayer))
            {
                // A pass keeps the same depth, so the side that can move still gets the full
                // remaining search.
                nextPlayer = changeColor(currentPlayer);
                moveValue = getBestMove(board, depth, nextPlayer, alpha, beta);
                return moveValue;
            }

            //current player can move
            board.loadLegalMoves(currentPlayer);
            List<Square> moves = board.legalMovesList;
            Square move = Square.Empty;

            foreach (Square square in moves)
            {
                // The move is placed and its pieces flipped on the copy, so board stays as it was
                // for the next move in the list.
                BoardModel currentBoard = ObjectCopier.Clone(board);

                currentBoard.loadPiecesToFlip(currentPlayer, square.x, square.y);
                currentBoard.setSquareValue(currentPlayer, square.x, square.y);

                foreach (Square piece in currentBoard.piecesToFlipList)
                {
                    currentBoard.setSquareValue(currentPlayer, piece.x, piece.y);
                }

                nextPlayer = changeColor(currentPlayer);

                int newAlpha = getBestMove(currentBoard, depth - 1, nextPlayer, alpha, beta);
                //Decide if needed to prune the branch
                if (currentPlayer == playerColor)
                {
                    // This is the maximising side. For example, with alpha -∞ and beta 3, a child
                    // value of 5 raises alpha to 5 and records this square. Since 5 ≥ 3, the
                    // remaining moves are pruned.
                    if (newAlpha > alpha)
                    {
                        alpha = newAlpha;
                        move = square;
                    }
                    if (alpha >= beta)
                        return alpha;
                }
                else
                {
                    // This is the minimising side. It lowers beta toward the smallest child value
                    // and stops once beta falls to alpha or below.
                    if (newAlpha < beta)
                    {
                        beta = newAlpha;
                        move = square;
                    }
                    if (alpha >= beta)
                        return beta;
                }
            }

            // Only the root plays its chosen move: it is the one node with the full search depth
            // and the AI's colour, as a pass at the root gives the other colour that depth.
            if (depth == searchDepth && currentPlayer == playerColor && !move.Equals(Square.Empty))
            {
                _form.startMove(currentPlayer, move.x, move.y);
            }
            // Returns the best bound for this side. If no child improved it, this is the bound
            // that was passed in.
            if (currentPlayer == playerColor)
                return alpha;
            else
                return beta;
        }
    }    
}
