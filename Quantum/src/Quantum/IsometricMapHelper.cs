/*
 * Builds a grid of square states and floor heights from a room model, then encodes it as a text
 * map with one line per column and one character per row cell. ExtractData fills the grids and
 * calls AnalyzeMap, whose string ReturnPathFinderData hands out. IncrementRow, IncrementColumn and
 * SetProperties change the counts and then call Corrector to reallocate the grids. CheckScore
 * tests whether the door lies inside the grids, and Clear releases them.
 */
using System;

namespace Quantum
{
    public class IsometricMapHelper
    {
        public bool ClubOnly;
        public string Heightmap;
        public int MapRowCount;
        public int MapColumnCount;
        public int DoorOrientation;
        public int DoorX;
        public int DoorY;
        public double DoorZ;
        public short[,] FloorHeights;
        public SquareState[,] SquareStates;
        private readonly RoomModel StaticModel;
        private string PathFinderData;

        public void ExtractData()
        {
            // Cells beyond the model's own extent are marked blocked and keep height 0, so a grid
            // larger than the model is padded instead of read out of range.
            SquareStates = new SquareState[MapRowCount, MapColumnCount];
            FloorHeights = new short[MapRowCount, MapColumnCount];

            for (int c = 0; c < MapColumnCount; c++)
            {
                for (int i = 0; i < MapRowCount; i++)
                {
                    if (i > StaticModel.MapRowCount - 1 || c > StaticModel.MapColumnCount - 1)
                    {
                        SquareStates[i, c] = SquareState.Blocked;
                    }
                    else
                    {
                        SquareStates[i, c] = StaticModel.SquareStates[i, c];
                        FloorHeights[i, c] = StaticModel.FloorHeights[i, c];
                    }
                }
            }

            // The text map is rebuilt only here, so later resizing leaves ReturnPathFinderData
            // showing the old grid until ExtractData runs again.
            AnalyzeMap();
        }

        private void AnalyzeMap()
        {
            System.Text.StringBuilder line = new System.Text.StringBuilder(MapRowCount * MapColumnCount);

            for (int c = 0; c < MapColumnCount; c++)
            {
                for (int i = 0; i < MapRowCount; i++)
                {
                    // The door cell writes the door height instead of its tile, whatever that
                    // tile's state is.
                    if (i == DoorX && c == DoorY)
                    {
                        string DoorCheck;
                        // Heights above 9 become one letter so each cell stays one character: 87 +
                        // 10 is 97, so height 10 gives 'a' and 11 gives 'b'.
                        if (DoorZ > 9)
                        {
                            char ConvDoor = (char)(87 + DoorZ);
                            DoorCheck = ConvDoor.ToString();
                        }
                        else
                        {
                            DoorCheck = DoorZ.ToString();
                        }
                        line.Append(DoorCheck);
                    }
                    else if (SquareStates[i, c] == SquareState.Blocked)
                    {
                        line.Append('x');
                    }
                    else
                    {
                        // Open cells use the same encoding as the door, so each cell, blocked or
                        // not, adds exactly one character.
                        double NumHeight = FloorHeights[i, c];
                        string NumCheck;
                        if (NumHeight > 9)
                        {
                            char ConvNum = (char)(87 + NumHeight);
                            NumCheck = ConvNum.ToString();
                        }
                        else
                        {
                            NumCheck = NumHeight.ToString();
                        }
                        line.Append(NumCheck);
                    }
                }

                // Character 13 is a carriage return, ending each column's run of cells.
                line.Append(Convert.ToChar(13));
            }

            PathFinderData = line.ToString();
        }

        public void Corrector()
        {
            // The new arrays are one larger than the counts in each dimension; the extra last row
            // and column are never touched by the loop and keep default state and height 0.
            SquareState[,] NewStates = new SquareState[MapRowCount + 1, MapColumnCount + 1];
            short[,] NewHeights = new short[MapRowCount + 1, MapColumnCount + 1];

            for (int c = 0; c < MapColumnCount; c++)
            {
                for (int i = 0; i < MapRowCount; i++)
                {
                    // Values are copied from the current grids, not from the model, but only for
                    // cells the model covers.
                    if (i > StaticModel.MapRowCount - 1 || c > StaticModel.MapColumnCount - 1)
                    {
                        NewStates[i, c] = SquareState.Blocked;
                    }
                    else
                    {
                        NewStates[i, c] = SquareStates[i, c];
                        NewHeights[i, c] = FloorHeights[i, c];
                    }
                }
            }

            SquareStates = NewStates;
            FloorHeights = NewHeights;
        }

        public string ReturnPathFinderData()
        {
            return PathFinderData;
        }

        public void IncrementColumn()
        {
            MapColumnCount++;
            Corrector();
        }

        public void IncrementRow()
        {
            MapRowCount++;
            Corrector();
        }

        public bool CheckScore()
        {
            // GetUpperBound returns the last valid index, so the door must be at or below it in
            // both dimensions; FloorHeights must already be allocated.
            if (DoorX > FloorHeights.GetUpperBound(0) || DoorY > FloorHeights.GetUpperBound(1))
            {
                return false;
            }
            return true;
        }

        public void SetProperties(int Row, int Column)
        {
            MapRowCount = Row;
            MapColumnCount = Column;
            Corrector();
        }

        public void Clear()
        {
            // Afterwards the grids are null, so CheckScore would throw until ExtractData allocates
            // them again.
            Array.Clear(SquareStates, 0, SquareStates.Length);
            Array.Clear(FloorHeights, 0, FloorHeights.Length);
            Heightmap = null;
            SquareStates = null;
            FloorHeights = null;
        }
    }
}
