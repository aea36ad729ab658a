/*
 * Tile geometry and height helpers for a room's grid map. They turn one of eight direction codes
 * into a neighbouring coordinate, flip and adjust rotations, check bounds and walkability, and
 * work out how high a tile stands from the items stacked on it. A height lookup goes from a
 * coordinate to item ids in a point-keyed dictionary, then to Item objects through the room's item
 * handler, then to the stacking rule in the list overload. Footprint calculation lists the extra
 * tiles a multi-tile item covers at a rotation, and the Item overload of ValidTile requires each
 * of them to be walkable and free of users.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Quantum.Core;
using Quantum.Game.Items;
using Quantum.Game.Pathfinding;

namespace Quantum.Game.Rooms
{
    public partial class Gamemap
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsTargetOnPath(Point start, int direction, int steps, int speed, int minSpeed, Point target, out int finalSpeed)
        {
            // Walks up to steps tiles from start and stops at the first tile that is walkable, has
            // no users and touches target per TilesTouching. finalSpeed decays linearly with
            // integer division after each step and never drops below minSpeed. For steps 4, speed
            // 8 and minSpeed 2 it goes 8, 6, 4, 2. A hit on step k reports the value set after
            // step k-1, or the untouched speed when k is 0. With steps of 0 the method returns
            // false and speed.
            finalSpeed = speed;
            Point current = start;
            for (int step = 0; step < steps; step++)
            {
                Point next = GetCoordsInDirection(current.X, current.Y, direction);
                if (ValidTile(next.X, next.Y, true) && TilesTouching(next.X, next.Y, target.X, target.Y))
                {
                    return true;
                }

                current = next;
                finalSpeed = (steps - step) * speed / steps;
                if (finalSpeed < minSpeed)
                {
                    finalSpeed = minSpeed;
                }
            }

            return false;
        }

        // 1/0/-1 -> 타일 좌표로 변환(방향별)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetCoordsInDirection(int x, int y, int direction)
        {
            // Code 0 is y-1, and the codes go round through x+1, y+1 and x-1 with diagonals
            // between them. Any other value returns the same tile.
            switch (direction)
            {
                default:
                    return new Point(x, y);
                case 0:
                    return new Point(x, y - 1);
                case 1:
                    return new Point(x + 1, y - 1);
                case 2:
                    return new Point(x + 1, y);
                case 3:
                    return new Point(x + 1, y + 1);
                case 4:
                    return new Point(x, y + 1);
                case 5:
                    return new Point(x - 1, y + 1);
                case 6:
                    return new Point(x - 1, y);
                case 7:
                    return new Point(x - 1, y - 1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetOppositeDirection(int direction)
        {
            // Adds 4 to 0..3 and subtracts 4 from 4..7, so 1 becomes 5 and 6 becomes 2.
            direction += direction > 3 ? -4 : 4;
            return direction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AdjustRotation(int rotation, int step)
        {
            // A step of 1 to 3 keeps the rotation, except 7. Otherwise the rotation is mirrored
            // inside its half: 5 gives 4-1=3, 7 gives 1, and 1 gives -1, which WrapRotation then
            // handles.
            if (step > 0 && step < 4 && rotation != 7)
            {
                return rotation;
            }

            int baseRotation = rotation > 3 ? 4 : 0;
            return WrapRotation(baseRotation - rotation % 4);
        }

        // 타일 단순 이동비교
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CanWalk(byte state, bool overrideWalk)
        {
            // The override wins over any state. Only states 3 and 1 are walkable here, while
            // CanWalkOnSquare and ValidTile accept map value 1 alone.
            if (overrideWalk)
            {
                return true;
            }

            if (state == 3)
            {
                return true;
            }

            return state == 1;
        }

        // 이동 가능한 타일인지 확인
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanWalkOnSquare(int x, int y)
        {
            if (GetDynamicModel().MapSizeX - 1 < x || GetDynamicModel().MapSizeY - 1 < y)
            {
                return false;
            }

            // The door tile is refused even when its map value is 1. Users on the square are not
            // checked, unlike ValidTile with checkWalkable.
            if (x == GetDynamicModel().DoorX && y == GetDynamicModel().DoorY)
            {
                return false;
            }

            return GetGameMap()[x, y] == 1;
        }

        // Check 타일 높이
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double SqAbsoluteHeight(int x, int y)
        {
            if (!ValidTile(x, y))
            {
                return 0.0;
            }

            Point point = new Point(x, y);
            List<int> itemIds;
            // Tiles with no entry in the point-to-ids dictionary fall back to the bare floor
            // height.
            if (!KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP.TryGetValue(point, out itemIds))
            {
                return GetDynamicModel().SqFloorHeight[x, y];
            }

            List<Item> items = GetItemsFromIds(itemIds);
            return SqAbsoluteHeight(x, y, items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double SqAbsoluteHeight(int x, int y, List<Item> items)
        {
            if (!ValidTile(x, y))
            {
                return 0.0;
            }

            try
            {
                bool deductable = false;
                double highest = 0.0;
                double deduct = 0.0;

                if (items != null && items.Count > 0)
                {
                    // Keeps only the strictly tallest item, and deductable records whether that
                    // item is a seat, bed or tent. Ties keep the first item. Example: floor 1.0,
                    // table at 2.0, then a chair at 2.5 whose base height is 0.5. Highest becomes
                    // 2.5, the stack is 2.5-1.0-0.5=1.0, and the result is 2.0.
                    foreach (Item item in items)
                    {
                        if (item == null || item.TotalHeight() <= highest)
                        {
                            continue;
                        }

                        if (item.GetBaseItem().IsSeat ||
                            item.GetBaseItem().InteractionType == InteractionType.Bed ||
                            item.GetBaseItem().InteractionType == InteractionType.Tent)
                        {
                            deductable = true;
                            deduct = item.GetBaseItem().Height;
                        }
                        else
                        {
                            deductable = false;
                        }

                        highest = item.TotalHeight();
                    }
                }

                double floorHeight = GetDynamicModel().SqFloorHeight[x, y];
                double stackHeight = highest - floorHeight;

                if (deductable)
                {
                    stackHeight -= deduct;
                }

                // The clamp keeps the result from falling below the floor height, even when the
                // deduction exceeds the stack.
                if (stackHeight < 0.0)
                {
                    stackHeight = 0.0;
                }

                return floorHeight + stackHeight;
            }
            catch (Exception e)
            {
                // Any failure is logged and gives 0.0, the same value as an off-map tile.
                ExceptionLogger.LogCatch(e, "Room.SqAbsoluteHeight");
                return 0.0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ValidTile(int x, int y, bool checkWalkable = false)
        {
            if (x < 0 || y < 0 || x >= GetDynamicModel().MapSizeX || y >= GetDynamicModel().MapSizeY)
            {
                return false;
            }

            if (!checkWalkable)
            {
                return true;
            }

            // Walkability needs map value 1 and no users on the square, so occupied tiles fail
            // even when the floor is open.
            if (GetMapValue(GetGameMap(), x, y) != 1)
            {
                return false;
            }

            return !SquareHasUsers(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ValidTile(Item item, int x, int y)
        {
            if (!ValidTile(x, y))
            {
                return false;
            }

            // includeOrigin is false, so the origin tile is checked only for bounds. Every covered
            // tile must be walkable and unoccupied.
            List<AffectedTile> tiles = GetAffectedTiles(item.GetBaseItem().Length,
                ((ItemData)GetItemData(item)).Width, x, y, item.Rotation, false);
            if (tiles == null)
            {
                return true;
            }

            foreach (AffectedTile tile in tiles)
            {
                if (!ValidTile(tile.X, tile.Y, true))
                {
                    return false;
                }
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsTileFlagged(int x, int y)
        {
            if (!ValidTile(x, y))
            {
                return false;
            }

            // Reads a separate per-tile map in which value 1 marks the tile. Off-map coordinates
            // report false.
            return GetMapValue(DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD, x, y) == 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<AffectedTile> GetAffectedTiles(int length, int width, int x, int y, int rotation, bool includeOrigin)
        {
            // Each tile's third value is the larger of its two offsets from the origin, and the
            // origin itself gets length. Rotations 0 and 4 lay length along y and width along x,
            // while 2 and 6 swap them. Any other rotation yields at most the origin.
            List<AffectedTile> tiles = new List<AffectedTile>(length * width);

            if (includeOrigin)
            {
                tiles.Add(new AffectedTile(x, y, length));
            }

            if (length > 1)
            {
                if (rotation == 0 || rotation == 4)
                {
                    for (int i = 1; i < length; i++)
                    {
                        tiles.Add(new AffectedTile(x, y + i, i));
                        for (int j = 1; j < width; j++)
                        {
                            tiles.Add(new AffectedTile(x + j, y + i, (i < j) ? j : i));
                        }
                    }
                }
                else if (rotation == 2 || rotation == 6)
                {
                    for (int i = 1; i < length; i++)
                    {
                        tiles.Add(new AffectedTile(x + i, y, i));
                        for (int j = 1; j < width; j++)
                        {
                            tiles.Add(new AffectedTile(x + i, y + j, (i < j) ? j : i));
                        }
                    }
                }
            }

            // This block overlaps the length block when both sizes exceed 1. For a 2x2 item at
            // rotation 0, the tile (x+1, y+1) is added by both, so callers can see the same tile
            // twice.
            if (width > 1)
            {
                if (rotation == 0 || rotation == 4)
                {
                    for (int i = 1; i < width; i++)
                    {
                        tiles.Add(new AffectedTile(x + i, y, i));
                        for (int j = 1; j < length; j++)
                        {
                            tiles.Add(new AffectedTile(x + i, y + j, (i < j) ? j : i));
                        }
                    }
                }
                else if (rotation == 2 || rotation == 6)
                {
                    for (int i = 1; i < width; i++)
                    {
                        tiles.Add(new AffectedTile(x, y + i, i));
                        for (int j = 1; j < length; j++)
                        {
                            tiles.Add(new AffectedTile(x + j, y + i, (i < j) ? j : i));
                        }
                    }
                }
            }

            return tiles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CornerIsFree(Item item, Item other, int x, int y, int rotation)
        {
            Point corner;
            // Finds the far corner of other as if it sat at (x, y), swapping length and width for
            // rotations other than 0 and 4. The corner is free when no coordinate of item falls on
            // it.
            if (rotation == 0 || rotation == 4)
            {
                corner = new Point(x + ((ItemData)GetItemData(other)).Length - 1,
                    y + other.GetBaseItem().Width - 1);
            }
            else
            {
                corner = new Point(x + ((ItemData)GetItemData(other)).Width - 1,
                    y + ((ItemData)GetItemData(other)).Length - 1);
            }

            foreach (Point point in item.GetCoords())
            {
                if (point.X == corner.X && point.Y == corner.Y)
                {
                    return false;
                }
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Item> GetItemsFromIds(List<int> ids)
        {
            // Null or empty input returns the shared instance list rather than a new one, so every
            // such caller receives the same object.
            if (ids == null || ids.Count == 0)
            {
                return KLNLAOOJANGKNFIKBALPCOLKIHMEKICICIKD;
            }

            List<Item> items = new List<Item>(ids.Count);
            foreach (int id in ids)
            {
                Item item = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetRoomItemHandler().GetItem(id);
                // Ids the room item handler does not resolve are dropped, so the result can be
                // shorter than ids.
                if (item != null)
                {
                    items.Add(item);
                }
            }

            return items;
        }
    }
}
