/*
 * Console helpers for debugging. One prints the occupied squares of two boards in turn, so that a
 * board and its copy can be compared by eye. The other writes one line.
 */
using System;
using XNAWinformReversi.GameLogic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using XNAWinformReversi.UI_Forms;

namespace XNAWinformReversi
{
    public class Tests
    {
        /// <summary>
        /// Simple test to check that the copy mechanism works properly.
        /// </summary>
        public static void objectCopierTest(BoardModel board, BoardModel currentBoard)
        {
            for (int i = 0; i < 8; ++i)
            {
                for (int j = 0; j < 8; ++j)
                {
                    int squareValue = board._board2DArray[i, j];
                    if (squareValue != (int)BoardModel.Status.Empty)
                    {
                        Console.WriteLine("board array: ({0},{1}) = {2}", i, j, squareValue);
                    }
                }
            }
            Console.WriteLine();
            for (int k = 0; k < 8; ++k)
            {
                for (int m = 0; m < 8; ++m)
                {
                    int currentSquareValue = currentBoard._board2DArray[k, m];
                    if (currentSquareValue != (int)BoardModel.Status.Empty)
                    {
                        Console.WriteLine("currentBoard array: ({0},{1}) = {2}", k, m, currentSquareValue);
                    }
                }
            }
            Console.WriteLine();
        }
        public static void writeToLog(string logLine)
        {
            Console.WriteLine(logLine);
        }
    }
}
