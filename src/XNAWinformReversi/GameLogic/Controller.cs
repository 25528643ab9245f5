using XNAWinformReversi.GameLogic;

namespace XNAWinformReversi.GameLogic
{
    /// <summary>
    /// Drives turn order between the model and the form, running computer moves and detecting when
    /// neither side can move.
    /// </summary>
    public class Controller
    {
        private int _blackPlayer, _whitePlayer;
        private UI_Forms.MainUIForm _form;
        public BoardModel _model;
        bool _blkCanMove, _whtCanMove;
        EasyAI _blackAI;
        EasyAI _whiteAI;

        public Controller(UI_Forms.MainUIForm form, int blkPlayer, int whtPlayer)
        {
            //Set the form to what was passed in
            _form = form;
            //Set the number of players to what was passed in
            _blackPlayer = blkPlayer;
            _whitePlayer = whtPlayer;
            //Create the game model
            _model = new BoardModel();
        }

        /**
      * This method handles all primitive game functionality,
      * looking for Zero players (Human), and to allow Computers to run solo movement. 
      * It will also be used when swapping turns
      */
        public void continueGame()
        {
            setPieceCount();
            updateWhosTurn();

            if (_form.gameInProgress)
            {
                //check to see if Black is the current player
                if (_model.getCurrentPlayer() == (int)Piece.Black)
                {
                    //The model returns a true or false telling us if black can move.
                    _blkCanMove = _model.loadLegalMoves((int)Piece.Black);
                    //If black cannot move, swap players and call check game over
                    if (_blkCanMove == false)
                    {
                        // A side with no legal moves passes the turn to the opponent, and
                        // checkGameOver then retries with the other colour.
                        _blkCanMove = false;
                        _model.setCurrentPlayer((int)Piece.White);
                        // Reentrant: checkGameOver calls continueGame again, so a double pass ends
                        // the game only after both flags have been set false in turn.
                        checkGameOver();
                        updateWhosTurn();
                    }
                    else
                    {
                        // The AI objects are created only in newGame, so continueGame must not run
                        // before newGame for a computer side.
                        if (_blackPlayer == (int)Player.Computer)
                        {
                            Square computerMove = _blackAI.getComputerMove();
                            _form.startMove((int)Piece.Black, computerMove.x, computerMove.y);
                        }
                    }
                }
                else if (_model.getCurrentPlayer() == (int)Piece.White)
                {
                    //The model returns a true or false telling us if white can move.
                    _whtCanMove = _model.loadLegalMoves((int)Piece.White);
                    if (_whtCanMove == false)
                    {
                        // Mirrors the black branch; both flags false is the only game-over signal.
                        _whtCanMove = false;
                        _model.setCurrentPlayer((int)Piece.Black);
                        checkGameOver();
                        updateWhosTurn();
                    }
                    else
                    {
                        if (_whitePlayer == (int)Player.Computer)
                        {
                            Square computerMove = _whiteAI.getComputerMove();
                            _form.startMove((int)Piece.White, computerMove.x, computerMove.y);
                        }
                    }
                }
            }
        }

        /**
     * This handles user interaction with clicks by comparing what 
     * the x and y values of mouse clicked values against the list of 
     * all pssoble moves for the current player. 
     */
        public void handleMouseClicks(int clickedX, int clickedY)
        {
            // Clicks are ignored while a computer owns the current colour, so a human cannot move
            // for it.
            if (_model.getCurrentPlayer() == (int)Piece.Black && _blackPlayer == (int)Player.User)
            {
                // Relies on legalMovesList having been filled by continueGame for the current
                // player; a click not in the list does nothing.
                foreach (Square possibleMove in _model.legalMovesList)
                {
                    if (possibleMove.x == clickedX && possibleMove.y == clickedY)
                    {
                        _form.startMove((int)Piece.Black, clickedX, clickedY);
                    }
                }

            }
            else if (_model.getCurrentPlayer() == (int)Piece.White && _whitePlayer == (int)Player.User)
            {
                foreach (Square possibleMove in _model.legalMovesList)
                {
                    if (possibleMove.x == clickedX && possibleMove.y == clickedY)
                    {
                        _form.startMove((int)Piece.White, clickedX, clickedY);
                    }
                }
            }
        }
        /**
        * This function is called when checking for the game being over;
        * It simply ends the game if neither player can move, and either calls
        * a win or a tie, otherwise, it continues the game.  
        */
        private void checkGameOver()
        {
            // Both flags must come from the latest check of each colour; one stale true keeps the
            // game going.
            if (_blkCanMove == false && _whtCanMove == false)
            {
                doGameOver();
            }
            else
            {
                continueGame();
            }
        }
        /**
        * This function will send the win or tie string to the Form
        * 
        */
        private void doGameOver()
        {
            //we need to get the game info and check for winners and losers.
            int winner = _model.getWinner();
            string gameOverString = "";
            //this means that we have met a tie
            if (winner == (int)Piece.Empty)
            {
                gameOverString = "--- TIE ---";
            }
            else if (winner == (int)Piece.Black)
            {
                gameOverString = "--- Black Wins ---";
            }
            else
            {
                gameOverString = "--- White Wins ---";
            }
            _form.doWin(gameOverString);
        }//end doGameOver

        public void newGame()
        {
            _model.newGame();
            setPieceCount();
            // Handing over the model's array lets the display draw straight from the current
            // board.
            _form.boardDisplay1.baseBoardArray = _model._board2DArray;
            _form.boardDisplay1.Invalidate();
            if (_blackPlayer == (int)Player.Computer)
            {
                _blackAI = new EasyAI((int)Piece.Black, _model);
            }

            if (_whitePlayer == (int)Player.Computer)
            {
                _whiteAI = new EasyAI((int)Piece.White, _model);
            }
            // Starts the first turn, which runs a computer move at once when Black is a computer.
            continueGame();
        }
        private void updateWhosTurn()
        {
            if (_model.getCurrentPlayer() == (int)Piece.Black)
            {
                _form.playerTurn = (int)Piece.Black;
            }
            else
            {
                _form.playerTurn = (int)Piece.White;
            }
            _form.Invalidate();
        }

        private void setPieceCount()
        {
            _model.loadPieceCount();
            _form.blackCount.Text = "Black: " + _model.getBlackPieceCount().ToString();
            _form.whiteCount.Text = "White: " + _model.getWhitePieceCount().ToString();
        }

        /// <summary>
        /// Empty is 0, White 1 and Black 2; the casts above and the tie check depend on this order.
        /// </summary>
        private enum Piece { Empty, White, Black };
        private enum Player { User, Computer };
    }
}
