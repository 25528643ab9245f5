/*
 * Renders a Reversi board inside a WinForms control using XNA. Initialize loads every texture from
 * the "Content" folder and allocates the grid and lists. Draw then repaints from public state that
 * outside code sets between frames. That state is the 8x8 baseBoardArray of piece codes, hintList
 * (shown when showHint is set), placedPiece with placedPieceColor (shown when showPiecePlaced is
 * set), and flipList, each square of which is drawn through animatedFlip. setUpFlip replaces
 * animatedFlip with one built on the sheet that matches the color being played.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WinFormsGraphicsDevice;

using XNAWinformReversi.GameLogic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace XNAWinformReversi.CustomControls
{
    public class BoardDisplay : GraphicsDeviceControl
    {
        /// <summary>
        /// These codes must equal BoardModel's Piece values, since both classes exchange plain
        /// ints; baseBoardArray and placedPieceColor hold these codes.
        /// </summary>
        enum Piece
        {
            Empty = 0,
            White = 1,
            Black = 2
        }

        ContentManager content;
        SpriteBatch spriteBatch;
        public AnimatedFlip animatedFlip;

        Texture2D blkFlip;
        Texture2D whtFlip;
        Texture2D whtPiece;
        Texture2D blkPiece;
        Texture2D blackPlaced;
        Texture2D whitePlaced;
        Texture2D board;

        /// <summary>
        /// Indexed [x, y] with x as the column; values other than 1 or 2 draw nothing.
        /// </summary>
        public int[,] baseBoardArray;
        public Square placedPiece;
        public int placedPieceColor;

        public bool showPiecePlaced;
        public bool showHint;

        public List<Square> flipList;
        public List<Square> hintList;


        protected override void Initialize()
        {
            content = new ContentManager(Services, "Content");


            spriteBatch = new SpriteBatch(GraphicsDevice);
            blkFlip = content.Load<Texture2D>("blackToWhiteFlipSheet");
            whtFlip = content.Load<Texture2D>("whiteToBlackFlipSheet");
            // Starts on the sheet loaded as blkFlip until setUpFlip picks another.
            animatedFlip = new AnimatedFlip(blkFlip, 10, 4);
            blkPiece = content.Load<Texture2D>("blackImg0");
            whtPiece = content.Load<Texture2D>("whiteImg0");

            blackPlaced = content.Load<Texture2D>("blackPlaced");
            whitePlaced = content.Load<Texture2D>("whitePlaced");

            board = content.Load<Texture2D>("Bravano-Reversi-Board");
            flipList = new List<Square>();
            hintList = new List<Square>();

            // Starts all zero, which is Piece.Empty, so the first frame shows a bare board.
            baseBoardArray = new int[8, 8];

            showPiecePlaced = false;
            showHint = false;
        }

        public void setUpFlip(int color)
        {
            // Black uses the whtFlip sheet and white uses blkFlip; any other value leaves
            // animatedFlip as it was.
            if (color == (int)Piece.Black)
            {
                animatedFlip = new AnimatedFlip(whtFlip, 10, 4);
            }
            else if (color == (int)Piece.White)
            {
                animatedFlip = new AnimatedFlip(blkFlip, 10, 4);
            }
        }

        public void resetBaseBoardArray()
        {
            
            // Needs Initialize to have allocated the array first.
            for (int x = 0; x < 8; x++)
            {
                for (int y = 0; y < 8; y++)
                {
                    baseBoardArray[x, y] = (int)Piece.Empty;
                }
            }
        }

        protected override void Draw()
        {
                GraphicsDevice.Clear(Microsoft.Xna.Framework.Color.DarkGreen);

                spriteBatch.Begin();
                spriteBatch.Draw(board, new Microsoft.Xna.Framework.Vector2(0, 0), Microsoft.Xna.Framework.Color.White);
                for (int x = 0; x < 8; x++)
                {
                    for (int y = 0; y < 8; y++)
                    {
                        int squareValue = baseBoardArray[x, y];

                        if (squareValue == (int)Piece.Black)
                        {
                            // Each square is 50 pixels and the grid is offset 25 pixels, so square
                            // (2, 3) draws at pixel (125, 175) on the board image.
                            spriteBatch.Draw(blkPiece,
                                new Microsoft.Xna.Framework.Vector2(x * 50 + 25, y * 50 + 25),
                                Microsoft.Xna.Framework.Color.White);
                        }
                        else if (squareValue == (int)Piece.White)
                        {
                            spriteBatch.Draw(whtPiece,
                                new Microsoft.Xna.Framework.Vector2(x * 50 + 25, y * 50 + 25),
                                Microsoft.Xna.Framework.Color.White);
                        }
                    }
                }

                // Hints reuse the black piece texture at 20 percent opacity whatever color is to
                // move, and they are layered over the drawn pieces.
                if (showHint)
                {
                    foreach (Square sq in hintList)
                    {
                        spriteBatch.Draw(blkPiece,
                                new Microsoft.Xna.Framework.Vector2(sq.x * 50 + 25, sq.y * 50 + 25),
                                Microsoft.Xna.Framework.Color.White * 0.2f);
                    }
                }

                // placedPiece is read only here, so it must be set whenever showPiecePlaced is
                // true; a color other than black or white draws no marker.
                if (showPiecePlaced)
                {
                    if (placedPieceColor == (int)Piece.Black)
                    {
                        spriteBatch.Draw(blackPlaced,
                            new Microsoft.Xna.Framework.Vector2(placedPiece.x * 50 + 25, placedPiece.y * 50 + 25),
                            Microsoft.Xna.Framework.Color.White);
                    }
                    else if (placedPieceColor == (int)Piece.White)
                    {
                        spriteBatch.Draw(whitePlaced,
                            new Microsoft.Xna.Framework.Vector2(placedPiece.x * 50 + 25, placedPiece.y * 50 + 25),
                            Microsoft.Xna.Framework.Color.White);
                    }
                }



                spriteBatch.End();




                // Flip animations are drawn after End, last of all; every square in flipList uses
                // the single animatedFlip instance.
                foreach (Square sq in flipList)
                {
                    animatedFlip.Draw(spriteBatch, new Microsoft.Xna.Framework.Vector2(sq.x * 50 + 25, sq.y * 50 + 25));
                }

        }

    }
}
