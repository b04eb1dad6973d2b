/*
 * Mirrors the audio slice type member for member, with sixteen video slots numbered 0 through 15.
 * Each slot holds a source string, a visibility flag and a name string. The two classes share no
 * base type or interface, so a value of one cannot be passed where the other is expected, even
 * though their property names match.
 */
namespace LRPanel
{
    // A global type used to specify a slice entry for video sources

    public class VideoSliceDataType
    {
        /// <summary>
        /// Every property is a plain auto-property with no checks, so on a new instance the strings
        /// start null and the flags start false.
        /// </summary>
        public string i0Source {get; set;}
        public bool i0_VISIBLE {get; set;}
        public string i0_NAME {get; set;}
        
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

        /// <summary>
        /// Slots 10 through 15 follow the same three-property pattern. A slot's index exists only
        /// in its property names, so code that walks the slots must name each one explicitly.
        /// </summary>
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
        /// Slot 15 is the final slot; a sixteenth index would need its own three properties added
        /// here.
        /// </summary>
        public string i15Source {get; set;}
        public bool i15_VISIBLE {get; set;}
        public string i15_NAME {get; set;}
    }
}
