using System;
using System.Drawing;
using System.Windows.Forms;
using XNAWinformReversi.GameLogic;

namespace XNAWinformReversi.UI_Forms
{
    /// <summary>
    /// The main window. The Controller decides the turns; this form starts the games, turns clicks
    /// into squares, and places and flips the discs of each move, human or computer.
    /// </summary>
    public partial class MainUIForm : Form
    {
        /// <summary>
        /// These values must match BoardModel's Piece values.
        /// </summary>
        enum Piece
        {
            White = 1,
            Black = 2
        }

        public bool gameInProgress;
        public int playerTurn;

        private Controller _controller;

        public MainUIForm()
        {
            InitializeComponent();
            // The item order gives the Controller's Player values: User 0, Computer 1.
            blackPlayerBox.SelectedIndex = 0;
            whitePlayerBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Runs on Shown, once boardDisplay1 has loaded its textures, and for the New Game button.
        /// A flip still running is dropped.
        /// </summary>
        private void startNewGame(object sender, EventArgs e)
        {
            flipTimer.Stop();
            boardDisplay1.flipList.Clear();
            boardDisplay1.showPiecePlaced = false;
            resultLabel.Text = "";
            gameInProgress = true;
            _controller = new Controller(this, blackPlayerBox.SelectedIndex, whitePlayerBox.SelectedIndex);
            // The model refills this same list with the legal moves of the side to move.
            boardDisplay1.hintList = _controller._model.legalMovesList;
            _controller.newGame();
        }

        /// <summary>
        /// Places the disc and starts the flip animation; flipTimer_Tick finishes the move.
        /// </summary>
        public void startMove(int color, int x, int y)
        {
            BoardModel model = _controller._model;
            model.loadPiecesToFlip(color, x, y);
            model.setSquareValue(color, x, y);
            boardDisplay1.placedPiece = new Square(x, y);
            boardDisplay1.placedPieceColor = color;
            boardDisplay1.showPiecePlaced = true;
            boardDisplay1.flipList.AddRange(model.piecesToFlipList);
            boardDisplay1.setUpFlip(color);
            flipTimer.Start();
            boardDisplay1.Invalidate();
        }

        /// <summary>
        /// When the flip has run through, the flipped discs take the mover's colour and the
        /// Controller goes on with the other side.
        /// </summary>
        private void flipTimer_Tick(object sender, EventArgs e)
        {
            boardDisplay1.animatedFlip.nextFrame();
            if (boardDisplay1.animatedFlip.isFinished())
            {
                flipTimer.Stop();
                BoardModel model = _controller._model;
                int color = boardDisplay1.placedPieceColor;
                foreach (Square sq in boardDisplay1.flipList)
                {
                    model.setSquareValue(color, sq.x, sq.y);
                }
                boardDisplay1.flipList.Clear();
                model.setCurrentPlayer(model.getOpponentColor(color));
                _controller.continueGame();
            }
            boardDisplay1.Invalidate();
        }

        /// <summary>
        /// Square (x, y) is drawn from pixel (x*50+25, y*50+25). Clicks during a flip are ignored.
        /// </summary>
        internal void boardDisplay1_MouseClick(object sender, MouseEventArgs e)
        {
            if (!flipTimer.Enabled)
            {
                int x = (int)Math.Floor((e.X - 25) / 50.0);
                int y = (int)Math.Floor((e.Y - 25) / 50.0);
                _controller.handleMouseClicks(x, y);
            }
        }

        private void hintCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            boardDisplay1.showHint = hintCheckBox.Checked;
            boardDisplay1.Invalidate();
        }

        public void doWin(string result)
        {
            gameInProgress = false;
            resultLabel.Text = result;
            Invalidate();
        }

        /// <summary>
        /// Shows whose turn it is while a game runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (gameInProgress)
            {
                string turn = playerTurn == (int)Piece.Black ? "Black's turn" : "White's turn";
                e.Graphics.DrawString(turn, resultLabel.Font, Brushes.Black, 480, 230);
            }
        }
    }
}
