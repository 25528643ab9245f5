using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNAWinformReversi.CustomControls
{
    /// <summary>
    /// Plays a sheet of flip frames, read row by row, left to right.
    /// </summary>
    public class AnimatedFlip
    {
        private Texture2D _sheet;
        private int _rows;
        private int _columns;
        private int _currentFrame;

        public AnimatedFlip(Texture2D sheet, int rows, int columns)
        {
            _sheet = sheet;
            _rows = rows;
            _columns = columns;
            _currentFrame = 0;
        }

        /// <summary>
        /// Steps to the next frame.
        /// </summary>
        public void nextFrame()
        {
            if (!isFinished())
            {
                _currentFrame++;
            }
        }

        /// <summary>
        /// True once every frame of the sheet has been stepped through.
        /// </summary>
        public bool isFinished()
        {
            return _currentFrame >= _rows * _columns - 1;
        }

        /// <summary>
        /// Begins and ends the batch itself, so it is called after the board's batch has ended.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Vector2 location)
        {
            int width = _sheet.Width / _columns;
            int height = _sheet.Height / _rows;
            Rectangle source = new Rectangle(width * (_currentFrame % _columns), height * (_currentFrame / _columns), width, height);
            spriteBatch.Begin();
            spriteBatch.Draw(_sheet, location, source, Color.White);
            spriteBatch.End();
        }
    }
}
