namespace XNAWinformReversi.GameLogic
{
    /// <summary>
    /// A board position, x across and y down, each 0 to 7.
    /// </summary>
    public class Square
    {
        public int x;
        public int y;

        public Square(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
