namespace XNAWinformReversi.GameLogic
{
    /// <summary>
    /// One step across the board: each of xDir and yDir is -1, 0 or 1.
    /// </summary>
    public class Direction
    {
        public int xDir;
        public int yDir;

        public Direction(int xDir, int yDir)
        {
            this.xDir = xDir;
            this.yDir = yDir;
        }
    }
}
