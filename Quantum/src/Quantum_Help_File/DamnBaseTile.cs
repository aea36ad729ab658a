/*
 * Holds the catalogue data for one kind of room item: its size, flags, text and variant list. It
 * also turns the item's parsed behaviour into a per-instance Tile object. The constructor copies
 * its arguments into the public fields and parses the behaviour string once into BehaviourState.
 * It then resets IsOpen, Position and Timer to empty starting values. CreateBehaviour is the
 * factory that takes a tile id and returns a fresh behaviour object, while GetRandomVariant picks
 * from the copied variant list.
 */
using System.Collections.Generic;
using System.Drawing;
using Quantum.Game;
using Quantum.Runtime;
using Quantum.Utilities;
using Quantum_Help_File.Behaviours;
using Quantum_Help_File.Models;

namespace Quantum_Help_File
{
    public partial class DamnBaseTile
    {
        public int id;
        public int SpriteId;
        public int LinkId;
        /// <summary>
        /// Parsed once from the behaviour string in the constructor; it decides which Tile subclass
        /// CreateBehaviour builds.
        /// </summary>
        public TileCustombhv BehaviourState;
        public int ModesCount;
        public string Name;
        public string Parameters;
        public string Description;
        public string Caption;
        public int ModelId;
        public string Type;
        public int Direction;
        public int Width;
        public int Length;
        public double Height;
        public int StackFlag;
        public int WalkFlag;
        public int LayFlag;
        public int SitFlag;
        public int TradeFlag;
        public bool TransparentDoor;
        public int StackingHeigth;
        /// <summary>
        /// Open comes from the constructor argument, unlike IsOpen, which always starts false.
        /// </summary>
        public bool Open;
        public RoomTile Tile;
        public List<TileVariant> Variants;
        private int _state;
        private bool isOpen;
        private int LL;
        private Point position;
        private int TT;

        public bool IsOpen
        {
            get { return isOpen; }
            set { isOpen = value; }
        }

        public int Level
        {
            get { return LL; }
            set { LL = value; }
        }

        public Point Position
        {
            get { return position; }
            set { position = value; }
        }

        public int Timer
        {
            get { return TT; }
            set { TT = value; }
        }

        public bool IsDefault
        {
            // True only for Default; Seat, Bed and every other behaviour give false.
            get { return BehaviourState == TileCustombhv.Default; }
        }

        public int State
        {
            get { return _state; }
            set { _state = value; }
        }

        public DamnBaseTile(int model, int sprite, string behaviour, string type, string caption, string description, string parameters, int width, int length, double height, int stackFlag, int sitFlag, int walkFlag, int layFlag, int tradeFlag, ref List<TileVariant> variants, string name, int modesCount, int direction, bool transparentDoor, int stackingHeight, bool open, int state)
        {
            Bootstrap.Initialize();
            Register(this);
            // id and ModelId both take the model number, so they start out equal.
            id = model;
            SpriteId = sprite;
            ModelId = model;
            Caption = caption;
            Description = description;
            Parameters = parameters;
            // Upper-cased once here; a null name throws at this point.
            Name = name.ToUpper();
            BehaviourState = TileBehaviourParser.Parse(behaviour);
            Type = type;
            Width = width;
            Length = length;
            Height = height;
            StackFlag = stackFlag;
            SitFlag = sitFlag;
            LayFlag = layFlag;
            WalkFlag = walkFlag;
            TradeFlag = tradeFlag;
            // Starting values: -1 means no linked item, and no room tile is attached yet.
            LinkId = -1;
            Tile = null;
            ModesCount = modesCount;
            // The ref argument is only read, never reassigned.
            SetVariants(variants);
            Direction = direction;
            TransparentDoor = transparentDoor;
            StackingHeigth = stackingHeight;
            Open = open;
            _state = state;
            IsOpen = false;
            Position = default(Point);
            Timer = 0;
        }

        public void SetVariants(List<TileVariant> variants)
        {
            // Copies into a new list, so later adds or removes on the caller's list leave Variants
            // unchanged; the variant objects themselves are shared.
            Variants = new List<TileVariant>(variants);
        }

        public TileVariant GetRandomVariant()
        {
            // An empty list yields a new variant with an empty name and value 0 rather than
            // indexing an empty list.
            if (Variants.Count < 1)
            {
                return new TileVariant { Name = "", Value = 0 };
            }
            return Variants[RandomHelper.Next(0, Variants.Count - 1)];
        }

        public Tile CreateBehaviour(int tileId)
        {
            // Seat and Bed break out of the switch, so they fall through to StaticTile, as does
            // any value not listed. For example, Bed with tileId 5 returns new StaticTile(5).
            switch (BehaviourState)
            {
                case TileCustombhv.Default:
                    return new DefaultTile(tileId);
                case TileCustombhv.Seat:
                case TileCustombhv.Bed:
                    break;
                case TileCustombhv.Gate:
                    return new GateTile(tileId);
                case TileCustombhv.Teleport:
                    return new TeleportTile(tileId);
                case TileCustombhv.Dice:
                    return new DiceTile(tileId);
                case TileCustombhv.Bottle:
                    return new BottleTile(tileId);
            }
            return new StaticTile(tileId);
        }
    }
}
