/*
 * Holds one slice of sixteen audio input slots, numbered 0 through 15. The slots are flat
 * auto-properties rather than an array, so each slot is read or written through its own property
 * names. Each slot groups three values: a source string, a visibility flag and a display name
 * string.
 */
namespace LRPanel
{
    // A global type used to specify a slice entry for audio sources

    public class AudioSliceDataType
    {
        /// <summary>
        /// Slot 0 sets the pattern that every later slot repeats. No setter validates anything, so
        /// a fresh instance has null strings and false flags until a caller assigns them.
        /// </summary>
        public string i0Source {get; set;}
        public bool i0_VISIBLE {get; set;}
        public string i0_NAME {get; set;}

        /// <summary>
        /// The source property has no underscore before its suffix, while the visibility and name
        /// properties do. Slots 1 through 15 keep that same spelling.
        /// </summary>
        public string i1Source {get; set;}
        public bool i1_VISIBLE {get; set;}
        public string i1_NAME {get; set;}

        public string i2Source {get; set;}
        public bool i2_VISIBLE {get; set;}
        public string i2_NAME {get; set;}

        public string i3Source {get; set;}
        public bool i3_VISIBLE {get; set;}
        public string i3_NAME {get; set;}

        public string i4Source {get; set;}
        public bool i4_VISIBLE {get; set;}
        public string i4_NAME {get; set;}

        public string i5Source {get; set;}
        public bool i5_VISIBLE {get; set;}
        public string i5_NAME {get; set;}

        public string i6Source {get; set;}
        public bool i6_VISIBLE {get; set;}
        public string i6_NAME {get; set;}

        public string i7Source {get; set;}
        public bool i7_VISIBLE {get; set;}
        public string i7_NAME {get; set;}

        public string i8Source {get; set;}
        public bool i8_VISIBLE {get; set;}
        public string i8_NAME {get; set;}

        public string i9Source {get; set;}
        public bool i9_VISIBLE {get; set;}
        public string i9_NAME {get; set;}

        public string i10Source {get; set;}
        public bool i10_VISIBLE {get; set;}
        public string i10_NAME {get; set;}

        public string i11Source {get; set;}
        public bool i11_VISIBLE {get; set;}
        public string i11_NAME {get; set;}

        public string i12Source {get; set;}
        public bool i12_VISIBLE {get; set;}
        public string i12_NAME {get; set;}

        public string i13Source {get; set;}
        public bool i13_VISIBLE {get; set;}
        public string i13_NAME {get; set;}
        
        public string i14Source {get; set;}
        public bool i14_VISIBLE {get; set;}
        public string i14_NAME {get; set;}
        
        /// <summary>
        /// Slot 15 is the last one. The class has no indexer or count, so adding a slot means
        /// adding three more properties by hand.
        /// </summary>
        public string i15Source {get; set;}
        public bool i15_VISIBLE {get; set;}
        public string i15_NAME {get; set;}
    }
}
