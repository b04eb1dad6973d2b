/*
 * Holds sixteen numbered image slots, 0 through 15, where each slot is an ImageBrush, a visibility
 * flag and a name string exposed as three public read-write properties. Every getter returns its
 * own private field and every setter overwrites it, so slots never affect each other and calls may
 * come in any order. The class implements no change-notification interface, so a WPF binding reads
 * a value when the binding is evaluated and is not told of later sets. SliceDataType repeats the
 * same member names with ImageSource in place of ImageBrush.
 */
namespace LRPanel
{
    public class PictureSliceDataType
    {
        /// <summary>
        /// Backing fields for slot 0, a triple that every slot repeats. A new instance starts with
        /// the brush and name null and the flag false, so until a caller sets them each slot reads
        /// as empty, unnamed and not visible.
        /// </summary>
        private System.Windows.Media.ImageBrush _I0source;
        /// <summary>
        /// Nothing ties this flag to the other two fields: setting it to false clears neither the
        /// brush nor the name, and both stay readable while the flag is off.
        /// </summary>
        private bool _i0_VISIBLE;
        /// <summary>
        /// Names are stored as given; null, empty and repeated names across slots are all accepted,
        /// because nothing in the class compares or checks them.
        /// </summary>
        private string _i0_NAME;

        private System.Windows.Media.ImageBrush _I1source;
        private bool _i1_VISIBLE;
        private string _i1_NAME;

        private System.Windows.Media.ImageBrush _I2source;
        private bool _i2_VISIBLE;
        private string _i2_NAME;

        private System.Windows.Media.ImageBrush _I3source;
        private bool _i3_VISIBLE;
        private string _i3_NAME;

        /// <summary>
        /// Slots 4 through 15 follow the same layout. Because each slot is a separate set of
        /// members rather than an indexed collection, adding a seventeenth slot means adding a
        /// field triple here and a matching property block below.
        /// </summary>
        private System.Windows.Media.ImageBrush _I4source;
        private bool _i4_VISIBLE;
        private string _i4_NAME;

        private System.Windows.Media.ImageBrush _I5source;
        private bool _i5_VISIBLE;
        private string _i5_NAME;

        private System.Windows.Media.ImageBrush _I6source;
        private bool _i6_VISIBLE;
        private string _i6_NAME;

        private System.Windows.Media.ImageBrush _I7source;
        private bool _i7_VISIBLE;
        private string _i7_NAME;

        private System.Windows.Media.ImageBrush _I8source;
        private bool _i8_VISIBLE;
        private string _i8_NAME;

        private System.Windows.Media.ImageBrush _I9source;
        private bool _i9_VISIBLE;
        private string _i9_NAME;

        private System.Windows.Media.ImageBrush _I10source;
        private bool _i10_VISIBLE;
        private string _i10_NAME;

        private System.Windows.Media.ImageBrush _I11source;
        private bool _i11_VISIBLE;
        private string _i11_NAME;

        private System.Windows.Media.ImageBrush _I12source;
        private bool _i12_VISIBLE;
        private string _i12_NAME;

        private System.Windows.Media.ImageBrush _I13source;
        private bool _i13_VISIBLE;
        private string _i13_NAME;

        private System.Windows.Media.ImageBrush _I14source;
        private bool _i14_VISIBLE;
        private string _i14_NAME;

        private System.Windows.Media.ImageBrush _I15source;
        private bool _i15_VISIBLE;
        private string _i15_NAME;

        //====================【i0】=====================
        public System.Windows.Media.ImageBrush i0Source { set { _I0source = value; } get { return _I0source; } }
        /// <summary>
        /// The i0Source property on the line above stores the reference it is handed, so the slot
        /// holds the caller's ImageBrush object itself rather than a copy, and later changes to
        /// that brush are seen through this property.
        /// </summary>
        public bool i0_VISIBLE
        {
            // Assigns without any check or comparison, so writing the same value again is a plain
            // overwrite with no other effect.
            set { _i0_VISIBLE = value; }
            get { return _i0_VISIBLE; }
        }
        public string i0_NAME
        {
            // Returns null until the first set, since the backing field is never initialised.
            get { return _i0_NAME; }
            set { _i0_NAME = value; }
        }

        //====================【i1】=====================
        public System.Windows.Media.ImageBrush i1Source { set { _I1source = value; } get { return _I1source; } }
        public bool i1_VISIBLE
        {
            set { _i1_VISIBLE = value; }
            get { return _i1_VISIBLE; }
        }
        public string i1_NAME
        {
            get { return _i1_NAME; }
            set { _i1_NAME = value; }
        }
        //====================【i2】=====================
        public System.Windows.Media.ImageBrush i2Source { set { _I2source = value; } get { return _I2source; } }
        public bool i2_VISIBLE
        {
            set { _i2_VISIBLE = value; }
            get { return _i2_VISIBLE; }
        }
        public string i2_NAME
        {
            get { return _i2_NAME; }
            set { _i2_NAME = value; }
        }

        //====================【i3】=====================
        public System.Windows.Media.ImageBrush i3Source { set { _I3source = value; } get { return _I3source; } }
        public bool i3_VISIBLE
        {

            set { _i3_VISIBLE = value; }
            get { return _i3_VISIBLE; }
        }
        public string i3_NAME
        {
            get { return _i3_NAME; }
            set { _i3_NAME = value; }
        }

        //====================【i4】=====================
        public System.Windows.Media.ImageBrush i4Source { set { _I4source = value; } get { return _I4source; } }
        /// <summary>
        /// An ImageBrush goes where WPF expects a Brush, such as a Fill or Background, whereas
        /// Image.Source needs an ImageSource; to move this slot's picture into the matching
        /// SliceDataType slot, pass the brush's ImageSource property, not the brush.
        /// </summary>
        public bool i4_VISIBLE
        {
            set { _i4_VISIBLE = value; }
            get { return _i4_VISIBLE; }
        }
        public string i4_NAME
        {
            get { return _i4_NAME; }
            set { _i4_NAME = value; }
        }

        //====================【i5】=====================
        public System.Windows.Media.ImageBrush i5Source { set { _I5source = value; } get { return _I5source; } }
        public bool i5_VISIBLE
        {

            set { _i5_VISIBLE = value; }
            get { return _i5_VISIBLE; }
        }
        public string i5_NAME
        {
            get { return _i5_NAME; }
            set { _i5_NAME = value; }
        }
        //====================【i6】=====================
        public System.Windows.Media.ImageBrush i6Source { set { _I6source = value; } get { return _I6source; } }
        public bool i6_VISIBLE
        {
            set { _i6_VISIBLE = value; }
            get { return _i6_VISIBLE; }
        }
        public string i6_NAME
        {
            get { return _i6_NAME; }
            set { _i6_NAME = value; }
        }
        //====================【i7】=====================
        public System.Windows.Media.ImageBrush i7Source { set { _I7source = value; } get { return _I7source; } }
        public bool i7_VISIBLE
        {
            set { _i7_VISIBLE = value; }
            get { return _i7_VISIBLE; }
        }
        public string i7_NAME
        {
            get { return _i7_NAME; }
            set { _i7_NAME = value; }
        }
        //====================【i8】=====================
        public System.Windows.Media.ImageBrush i8Source { set { _I8source = value; } get { return _I8source; } }
        public bool i8_VISIBLE
        {
            set { _i8_VISIBLE = value; }
            get { return _i8_VISIBLE; }
        }
        public string i8_NAME
        {
            get { return _i8_NAME; }
            set { _i8_NAME = value; }
        }
        //====================【i9】=====================
        public System.Windows.Media.ImageBrush i9Source { set { _I9source = value; } get { return _I9source; } }
        /// <summary>
        /// The getter hands back the stored reference on whatever thread calls it, but an
        /// ImageBrush that is not frozen can be used only on the thread that created it, so a brush
        /// built on a worker thread has to be frozen before UI code draws with it.
        /// </summary>
        public bool i9_VISIBLE
        {
            set { _i9_VISIBLE = value; }
            get { return _i9_VISIBLE; }
        }
        public string i9_NAME
        {
            get { return _i9_NAME; }
            set { _i9_NAME = value; }
        }
        //====================【i10】=====================
        public System.Windows.Media.ImageBrush i10Source { set { _I10source = value; } get { return _I10source; } }
        public bool i10_VISIBLE
        {
            set { _i10_VISIBLE = value; }
            get { return _i10_VISIBLE; }
        }
        public string i10_NAME
        {
            get { return _i10_NAME; }
            set { _i10_NAME = value; }
        }
        //====================【i11】=====================
        public System.Windows.Media.ImageBrush i11Source { set { _I11source = value; } get { return _I11source; } }
        public bool i11_VISIBLE
        {
            set { _i11_VISIBLE = value; }
            get { return _i11_VISIBLE; }
        }
        public string i11_NAME
        {

            get { return _i11_NAME; }
            set { _i11_NAME = value; }
        }

        //===============【i12】=====================
        public System.Windows.Media.ImageBrush i12Source { set { _I12source = value; } get { return _I12source; } }
        /// <summary>
        /// A slot whose brush is still null paints nothing when bound to a Brush-typed property,
        /// whatever its flag or name hold.
        /// </summary>
        public bool i12_VISIBLE
        {
            set { _i12_VISIBLE = value; }
            get { return _i12_VISIBLE; }
        }
        public string i12_NAME
        {
            get { return _i12_NAME; }
            set { _i12_NAME = value; }
        }
        //====================【i13】=====================
        public System.Windows.Media.ImageBrush i13Source { set { _I13source = value; } get { return _I13source; } }
        public bool i13_VISIBLE
        {
            set { _i13_VISIBLE = value; }
            get { return _i13_VISIBLE; }
        }
        public string i13_NAME
        {
            get { return _i13_NAME; }
            set { _i13_NAME = value; }
        }
        //==================【i14】=====================
        public System.Windows.Media.ImageBrush i14Source { set { _I14source = value; } get { return _I14source; } }
        public bool i14_VISIBLE
        {
            set { _i14_VISIBLE = value; }
            get { return _i14_VISIBLE; }
        }
        public string i14_NAME
        {
            get { return _i14_NAME; }
            set { _i14_NAME = value; }
        }
        //====================【i15】=====================
        public System.Windows.Media.ImageBrush i15Source { set { _I15source = value; } get { return _I15source; } }
        /// <summary>
        /// Slot 15 is the last one. With no indexer, a caller choosing a slot by number has to map
        /// 0 to 15 onto these properties itself, and a number outside that range matches no slot.
        /// </summary>
        public bool i15_VISIBLE
        {
            set { _i15_VISIBLE = value; }
            get { return _i15_VISIBLE; }
        }
        public string i15_NAME
        {
            get { return _i15_NAME; }
            set { _i15_NAME = value; }
        }


    }
}
