/*
 * Holds one navigator featured room: its room id, caption, description and image. Each value sits
 * behind a property that only reads or writes its backing field, with no checks.
 */
using System.Runtime.CompilerServices;

namespace Quantum.HabboHotel.Navigator
{
    public class FeaturedRoom
    {
        /// <summary>
        /// Any int is stored as given, including 0 or a negative value.
        /// </summary>
        private int _roomId;

        private string _caption;

        private string _description;

        /// <summary>
        /// The image string is stored unchanged and is not checked as a path or link.
        /// </summary>
        private string _image;

        public int RoomId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _roomId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _roomId = value;
            }
        }

        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _caption;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _caption = value;
            }
        }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _description;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _description = value;
            }
        }

        public string Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _image;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeaturedRoom(int roomId, string caption, string description, string image)
        {
            // Values are assigned through the property setters rather than the fields, so any
            // logic later added to a setter also runs at construction. Null strings are stored as
            // passed.
            RoomId = roomId;
            Caption = caption;
            Description = description;
            Image = image;
        }
    }
}
