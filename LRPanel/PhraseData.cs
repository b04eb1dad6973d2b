/*
 * Builds paged collections of library items for four media kinds: vector shapes, pictures, videos
 * and audio. Each public Get*LibData method calls a private Get*Icon method. That method loads the
 * full list from a new LibraryPath, works out a page count by ceiling division on 16, stores it in
 * TotalSliceNumbers, and cuts the list into index ranges through a *SepratedSlice helper. Each
 * range goes to an Add*SliceData method, which copies up to sixteen items into numbered slot
 * fields of a slice data object and sets that object as the DataContext of a new slice control's
 * grid1. An exception while loading or slicing makes the public method return null. An exception
 * while filling one page puts null in that page's place in the returned list.
 */
using System.Collections.ObjectModel;
using LRPanel.iPhoneSliceControls;
namespace LRPanel
{
    /// <summary>
    /// Keeps no library items between calls. Its only state is the page count left by the most
    /// recent load, and every load builds its own LibraryPath and its own page controls.
    /// </summary>
    public class PhraseData
    {
        /// <summary>
        /// Backing store for TotalSliceNumbers. It is 0 until some Get*Icon call gets past its
        /// page-count step.
        /// </summary>
        private int _totalSliceNumbers;
        /// <summary>
        /// Shared by all four media kinds, so it reflects whichever load ran last: loading pictures
        /// and then videos leaves the video page count here. It is written before any page is
        /// built, so it keeps the new count even when a later step throws and the caller gets null.
        /// </summary>
        public int TotalSliceNumbers
        {
            get { return _totalSliceNumbers; }
            set { _totalSliceNumbers = value; }
        }

        /// <summary>
        /// 加载LIB数据
        /// </summary>
        public ObservableCollection<iPhoneSlice> GetLibData(RightPanelButtonType buttonType)
        {
            // GetShapesIcons has no try block of its own, so this catch turns any failure there
            // into a null result. If GetShapes returns null, reading Count throws and ends up
            // here; so does an index error while slicing.
            try
            {
                return GetShapesIcons();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gives back whatever GetPicturesIcon yields: a list of picture page controls in library
        /// order, or null when loading or slicing failed.
        /// </summary>
        public ObservableCollection<iPhonePictureSlice> GetPicturesLibData(RightPanelButtonType buttonType)
        {
            try
            {
                return GetPicturesIcon();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Video counterpart of GetLibData. The result is one iPhoneVideoSlice per page of up to
        /// sixteen videos, or null on failure.
        /// </summary>
        public ObservableCollection<iPhoneVideoSlice> GetVideosLibData(RightPanelButtonType buttonType)
        {
            try
            {
                return GetVideosIcon();
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Audio counterpart of GetLibData. The result is one iPhoneAudioSlice per page of up to
        /// sixteen audio entries, or null on failure.
        /// </summary>
        public ObservableCollection<iPhoneAudioSlice> GetAudiosLibData(RightPanelButtonType buttonType)
        {
            try
            {
                return GetAudiosIcon();
            }
            catch
            {
                return null;
            }
        }

        #region 获取图形图标

        /// <summary>
        /// Loads every shape, decides how many 16-slot pages they need, and returns one iPhoneSlice
        /// control per page in library order. Exceptions are not caught here; they propagate to
        /// GetLibData.
        /// </summary>
        private ObservableCollection<iPhoneSlice> GetShapesIcons()
        {
            // Sixteen or fewer shapes, including an empty list, always give exactly one page. Only
            // larger lists go through the division below.
            int slicenumber = 0;
            // A fresh LibraryPath is constructed on every call; this object holds no reference to
            // the list once the method returns.
            ObservableCollection<VectorDataStruct> allshapes = new LibraryPath().GetShapes();
            ObservableCollection<iPhoneSlice> listslice = new ObservableCollection<iPhoneSlice>();
            //计算切片数量
            if (allshapes.Count > 16)
            {
                // Ceiling of Count / 16. For 33 shapes, 33 / 16 is 2 with remainder 1, so there
                // are 3 pages. For 32 shapes the remainder is 0, so there are exactly 2. This
                // branch only runs above 16 items, so the result here is at least 2.
                slicenumber = (allshapes.Count % 16 != 0) ? (allshapes.Count / 16 + 1) : (allshapes.Count / 16);
            }
            else
            { slicenumber = 1; }


            if (slicenumber != 0)
            {
                // Stored before any page is built, so callers can read the page count from
                // TotalSliceNumbers after GetLibData returns.
                TotalSliceNumbers = slicenumber;
                iPhoneSlice ip;
                //分割切片
                if (slicenumber == 1)
                {
                    // With one page the whole list is passed without copying a sub-range. An empty
                    // library reaches this call too and yields a single page whose slots are all
                    // hidden.
                    ip = AddSliceData(allshapes);
                    listslice.Add(ip);
                }
                else
                {
                    // These hold the bounds of the current page's range. Both ends are inclusive
                    // when passed to SepratedSlice.
                    int sliceStart = 0;
                    int sliceEnd = 0;
                    // Runs once per computed page. For 33 shapes it runs three times and adds
                    // three controls.
                    for (int i = 0; i < slicenumber; i++)
                    {
                        // The end is capped at the last valid index, so SepratedSlice is never
                        // asked for a position past the list.
                        sliceEnd = sliceStart + 16;
                        if (sliceEnd > allshapes.Count - 1)
                        {
                            sliceEnd = allshapes.Count - 1;
                        }
                        // Every page gets its own copied sub-list and its own control.
                        // AddSliceData places the sub-list's first item in slot 0.
                        ip = AddSliceData(SepratedSlice(allshapes, sliceStart, sliceEnd));
                        //组合数据
                        listslice.Add(ip);
                        sliceStart = sliceEnd;
                    }
                }

                // Page order in this list matches the order of items GetShapes returned.
                return listslice;
            }
            return null;
        }

        /// <summary>
        /// Turns up to sixteen shape entries into one page control. Slot k of the SliceDataType
        /// shows item k of the given list. Any item past position 15 matches no case below and gets
        /// no slot. Returns null instead of throwing if anything fails, such as reading an item or
        /// constructing the control.
        /// </summary>
        private iPhoneSlice AddSliceData(ObservableCollection<VectorDataStruct> Shapes16)
        {
            try
            {
                #region 赋值
                // A new data object per page, so pages never share slot values.
                SliceDataType data = new SliceDataType();
                // All sixteen slots start hidden. For a page of 5 items, slots 0–4 become visible
                // in the loop and slots 5–15 stay hidden, whatever defaults SliceDataType has.
                data.i0_VISIBLE = false;
                data.i1_VISIBLE = false;
                data.i2_VISIBLE = false;
                data.i3_VISIBLE = false;
                data.i4_VISIBLE = false;
                data.i5_VISIBLE = false;
                data.i6_VISIBLE = false;
                data.i7_VISIBLE = false;
                data.i8_VISIBLE = false;
                data.i9_VISIBLE = false;
                data.i10_VISIBLE = false;
                data.i11_VISIBLE = false;
                data.i12_VISIBLE = false;
                data.i13_VISIBLE = false;
                data.i14_VISIBLE = false;
                data.i15_VISIBLE = false;
                // Walks positions 0 through Count - 1. An empty list runs no iterations and leaves
                // every slot hidden.
                for (int i = 0; i <= Shapes16.Count - 1; i++)
                {
                    // The slots are separate named fields rather than an indexable array, so each
                    // position needs its own case to reach its field.
                    switch (i)
                    {
                        case 0:
                            {
                                // Image, name and visibility are set together for a slot, so a
                                // visible slot always carries the image and name from the same
                                // item.
                                data.i0Source = Shapes16[i].LibImages;
                                data.i0_NAME = Shapes16[i].IconName;
                                data.i0_VISIBLE = true;
                                break;
                            }
                        case 1:
                            {
                                data.i1Source = Shapes16[i].LibImages;
                                data.i1_NAME = Shapes16[i].IconName;
                                data.i1_VISIBLE = true;
                                break;
                            }
                        case 2:
                            {
                                data.i2Source = Shapes16[i].LibImages;
                                data.i2_NAME = Shapes16[i].IconName;
                                data.i2_VISIBLE = true;
                                break;
                            }
                        case 3:
                            {
                                data.i3Source = Shapes16[i].LibImages;
                                data.i3_NAME = Shapes16[i].IconName;
                                data.i3_VISIBLE = true;
                                break;
                            }
                        case 4:
                            {
                                data.i4Source = Shapes16[i].LibImages;
                                data.i4_NAME = Shapes16[i].IconName;
                                data.i4_VISIBLE = true;
                                break;
                            }
                        case 5:
                            {
                                data.i5Source = Shapes16[i].LibImages;
                                data.i5_NAME = Shapes16[i].IconName;
                                data.i5_VISIBLE = true;
                                break;
                            }
                        case 6:
                            {
                                data.i6Source = Shapes16[i].LibImages;
                                data.i6_NAME = Shapes16[i].IconName;
                                data.i6_VISIBLE = true;
                                break;
                            }
                        case 7:
                            {
                                data.i7Source = Shapes16[i].LibImages;
                                data.i7_NAME = Shapes16[i].IconName;
                                data.i7_VISIBLE = true;
                                break;
                            }
                        case 8:
                            {
                                data.i8Source = Shapes16[i].LibImages;
                                data.i8_NAME = Shapes16[i].IconName;
                                data.i8_VISIBLE = true;
                                break;
                            }
                        case 9:
                            {
                                data.i9Source = Shapes16[i].LibImages;
                                data.i9_NAME = Shapes16[i].IconName;
                                data.i9_VISIBLE = true;
                                break;
                            }
                        case 10:
                            {
                                data.i10Source = Shapes16[i].LibImages;
                                data.i10_NAME = Shapes16[i].IconName;
                                data.i10_VISIBLE = true;
                                break;
                            }
                        case 11:
                            {
                                data.i11Source = Shapes16[i].LibImages;
                                data.i11_NAME = Shapes16[i].IconName;
                                data.i11_VISIBLE = true;
                                break;
                            }
                        case 12:
                            {
                                data.i12Source = Shapes16[i].LibImages;
                                data.i12_NAME = Shapes16[i].IconName;
                                data.i12_VISIBLE = true;
                                break;
                            }
                        case 13:
                            {
                                data.i13Source = Shapes16[i].LibImages;
                                data.i13_NAME = Shapes16[i].IconName;
                                data.i13_VISIBLE = true;
                                break;
                            }
                        case 14:
                            {
                                data.i14Source = Shapes16[i].LibImages;
                                data.i14_NAME = Shapes16[i].IconName;
                                data.i14_VISIBLE = true;
                                break;
                            }
                        case 15:
                            {
                                data.i15Source = Shapes16[i].LibImages;
                                data.i15_NAME = Shapes16[i].IconName;
                                data.i15_VISIBLE = true;
                                break;
                            }
                    }
                }
                #endregion
                // The nested initializer constructs the control first and then sets DataContext on
                // its existing grid1. If grid1 is null after construction, this throws and the
                // method returns null.
                iPhoneSlice ip = new iPhoneSlice() { grid1 = { DataContext = data } };

                return ip;
            }
            catch
            {
                // The caller does not check for null, so a failed page is added to the page list
                // as a null entry.
                return null;
            }

        }

        /// <summary>
        /// Builds a new collection holding allshapes[index1] through allshapes[index2], both ends
        /// included. The source list is left unchanged. When index2 is below index1 the result is
        /// empty. An index outside the list throws, and GetLibData's catch turns that into null.
        /// </summary>
        private ObservableCollection<VectorDataStruct> SepratedSlice(ObservableCollection<VectorDataStruct> allshapes, int index1, int index2)
        {
            // A separate collection per page, so a page's sub-list can be handed to AddSliceData
            // without touching the full library list.
            ObservableCollection<VectorDataStruct> tmp = new ObservableCollection<VectorDataStruct>();
            for (int i = index1; i <= index2; i++)
            {
                tmp.Add(allshapes[i]);
            }
            return tmp;

        }
        #endregion

        #region 获取图片图标

        /// <summary>
        /// Same paging flow as GetShapesIcons, applied to pictures. Unlike the shape path it has
        /// its own try, so any failure while loading, counting or slicing returns null from here.
        /// </summary>
        private ObservableCollection<iPhonePictureSlice> GetPicturesIcon()
        {
            try
            {
                int slicenumber = 0;
                // If GetPictures returns null, the Count read below throws and the catch returns
                // null.
                ObservableCollection<PictureDataStruct> allpictures = new LibraryPath().GetPictures();
                ObservableCollection<iPhonePictureSlice> listslice = new ObservableCollection<iPhonePictureSlice>();
                //计算切片数量
                if (allpictures.Count > 16)
                {
                    // Ceiling of Count / 16. For 48 pictures, 48 % 16 is 0, so there are exactly 3
                    // pages. For 49 pictures the remainder is 1, so there are 4 pages.
                    slicenumber = (allpictures.Count % 16 != 0) ? (allpictures.Count / 16 + 1) : (allpictures.Count / 16);
                }
                else
                { slicenumber = 1; }


                if (slicenumber != 0)
                {
                    // Overwrites any count left by an earlier load of another media kind.
                    TotalSliceNumbers = slicenumber;
                    iPhonePictureSlice ip;
                    //分割切片
                    if (slicenumber == 1)
                    {
                        // Sixteen or fewer pictures, or none at all, go into a single page without
                        // copying a range.
                        ip = AddPicturesSliceData(allpictures);
                        listslice.Add(ip);
                    }
                    else
                    {
                        int sliceStart = 0;
                        int sliceEnd = 0;
                        for (int i = 0; i < slicenumber; i++)
                        {
                            // Inclusive range starting at sliceStart and ending 16 positions
                            // later. The end is pulled back to the last index when it would pass
                            // the end of the list.
                            sliceEnd = sliceStart + 16;
                            if (sliceEnd > allpictures.Count - 1)
                            {
                                sliceEnd = allpictures.Count - 1;
                            }
                            // PictureSepratedSlice copies the range, and AddPicturesSliceData maps
                            // it onto slot 0 upward of a new picture page.
                            ip = AddPicturesSliceData(PictureSepratedSlice(allpictures, sliceStart, sliceEnd));
                            //组合数据
                            listslice.Add(ip);
                            sliceStart = sliceEnd;
                        }
                    }

                    // One control per page, in library order. An entry may be null if filling that
                    // page failed.
                    return listslice;
                }

                return null;
            }
            catch
            {
                // Any exception here, including an index error from PictureSepratedSlice, ends the
                // load with a null result. TotalSliceNumbers keeps whatever was stored before the
                // failure.
                return null;
            }
        }

        /// <summary>
        /// Picture version of AddSliceData. Up to sixteen entries become visible slots of a
        /// PictureSliceDataType bound to a new iPhonePictureSlice. Entries past position 15 have no
        /// matching case and are left out.
        /// </summary>
        private iPhonePictureSlice AddPicturesSliceData(ObservableCollection<PictureDataStruct> Pics16)
        {
            try
            {
                #region 赋值
                // Each page gets its own data object.
                PictureSliceDataType data = new PictureSliceDataType();
                // Every slot starts hidden, so unused trailing slots on the last page do not show.
                data.i0_VISIBLE = false;
                data.i1_VISIBLE = false;
                data.i2_VISIBLE = false;
                data.i3_VISIBLE = false;
                data.i4_VISIBLE = false;
                data.i5_VISIBLE = false;
                data.i6_VISIBLE = false;
                data.i7_VISIBLE = false;
                data.i8_VISIBLE = false;
                data.i9_VISIBLE = false;
                data.i10_VISIBLE = false;
                data.i11_VISIBLE = false;
                data.i12_VISIBLE = false;
                data.i13_VISIBLE = false;
                data.i14_VISIBLE = false;
                data.i15_VISIBLE = false;
                // An empty input runs no iterations, giving a page with all sixteen slots hidden.
                for (int i = 0; i <= Pics16.Count - 1; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                // Each case copies the entry's LibImages and IconName into its
                                // slot and only then marks the slot visible.
                                data.i0Source = Pics16[i].LibImages;
                                data.i0_NAME = Pics16[i].IconName;
                                data.i0_VISIBLE = true;
                                break;
                            }
                        case 1:
                            {
                                data.i1Source = Pics16[i].LibImages;
                                data.i1_NAME = Pics16[i].IconName;
                                data.i1_VISIBLE = true;
                                break;
                            }
                        case 2:
                            {
                                data.i2Source = Pics16[i].LibImages;
                                data.i2_NAME = Pics16[i].IconName;
                                data.i2_VISIBLE = true;
                                break;
                            }
                        case 3:
                            {
                                data.i3Source = Pics16[i].LibImages;
                                data.i3_NAME = Pics16[i].IconName;
                                data.i3_VISIBLE = true;
                                break;
                            }
                        case 4:
                            {
                                data.i4Source = Pics16[i].LibImages;
                                data.i4_NAME = Pics16[i].IconName;
                                data.i4_VISIBLE = true;
                                break;
                            }
                        case 5:
                            {
                                data.i5Source = Pics16[i].LibImages;
                                data.i5_NAME = Pics16[i].IconName;
                                data.i5_VISIBLE = true;
                                break;
                            }
                        case 6:
                            {
                                data.i6Source = Pics16[i].LibImages;
                                data.i6_NAME = Pics16[i].IconName;
                                data.i6_VISIBLE = true;
                                break;
                            }
                        case 7:
                            {
                                data.i7Source = Pics16[i].LibImages;
                                data.i7_NAME = Pics16[i].IconName;
                                data.i7_VISIBLE = true;
                                break;
                            }
                        case 8:
                            {
                                data.i8Source = Pics16[i].LibImages;
                                data.i8_NAME = Pics16[i].IconName;
                                data.i8_VISIBLE = true;
                                break;
                            }
                        case 9:
                            {
                                data.i9Source = Pics16[i].LibImages;
                                data.i9_NAME = Pics16[i].IconName;
                                data.i9_VISIBLE = true;
                                break;
                            }
                        case 10:
                            {
                                data.i10Source = Pics16[i].LibImages;
                                data.i10_NAME = Pics16[i].IconName;
                                data.i10_VISIBLE = true;
                                break;
                            }
                        case 11:
                            {
                                data.i11Source = Pics16[i].LibImages;
                                data.i11_NAME = Pics16[i].IconName;
                                data.i11_VISIBLE = true;
                                break;
                            }
                        case 12:
                            {
                                data.i12Source = Pics16[i].LibImages;
                                data.i12_NAME = Pics16[i].IconName;
                                data.i12_VISIBLE = true;
                                break;
                            }
                        case 13:
                            {
                                data.i13Source = Pics16[i].LibImages;
                                data.i13_NAME = Pics16[i].IconName;
                                data.i13_VISIBLE = true;
                                break;
                            }
                        case 14:
                            {
                                data.i14Source = Pics16[i].LibImages;
                                data.i14_NAME = Pics16[i].IconName;
                                data.i14_VISIBLE = true;
                                break;
                            }
                        case 15:
                            {
                                data.i15Source = Pics16[i].LibImages;
                                data.i15_NAME = Pics16[i].IconName;
                                data.i15_VISIBLE = true;
                                break;
                            }
                    }
                }
                #endregion
                // The data object is attached through grid1's DataContext, so each slot field is
                // read from there.
                iPhonePictureSlice ip = new iPhonePictureSlice() { grid1 = { DataContext = data } };

                return ip;
            }
            catch
            {
                // Returns null on any failure. GetPicturesIcon adds that null to the page list as
                // it stands.
                return null;
            }

        }

        /// <summary>
        /// Inclusive copy of allpictures[index1..index2].
        /// </summary>
        private ObservableCollection<PictureDataStruct> PictureSepratedSlice(ObservableCollection<PictureDataStruct> allpictures, int index1, int index2)
        {
            ObservableCollection<PictureDataStruct> tmp = new ObservableCollection<PictureDataStruct>();
            // The loop runs index2 - index1 + 1 times. For example, the range 32..40 copies 9
            // entries.
            for (int i = index1; i <= index2; i++)
            {
                tmp.Add(allpictures[i]);
            }
            return tmp;

        }
        #endregion

        #region 获取影像图标

        /// <summary>
        /// Video version of the paging flow. It loads all videos, computes the page count, stores
        /// it in TotalSliceNumbers and builds one iPhoneVideoSlice per page, returning null if
        /// anything throws along the way.
        /// </summary>
        private ObservableCollection<iPhoneVideoSlice> GetVideosIcon()
        {
            try
            {
                int slicenumber = 0;
                // The whole video list is fetched at once and then cut into pages in memory.
                ObservableCollection<VideoDataStruct> allvideos = new LibraryPath().GetVideos();
                ObservableCollection<iPhoneVideoSlice> listslice = new ObservableCollection<iPhoneVideoSlice>();
                //计算切片数量
                if (allvideos.Count > 16)
                {
                    // Ceiling of Count / 16. For 17 videos, 17 / 16 is 1 with remainder 1, so
                    // there are 2 pages. For 64 videos there are exactly 4.
                    slicenumber = (allvideos.Count % 16 != 0) ? (allvideos.Count / 16 + 1) : (allvideos.Count / 16);
                }
                else
                { slicenumber = 1; }


                if (slicenumber != 0)
                {
                    // Shared with the other media kinds, so after this call the property holds the
                    // video page count.
                    TotalSliceNumbers = slicenumber;
                    iPhoneVideoSlice ip;
                    //分割切片
                    if (slicenumber == 1)
                    {
                        // A video list of up to sixteen entries, or an empty one, is handed over
                        // whole as the only page.
                        ip = AddVideosSliceData(allvideos);
                        listslice.Add(ip);
                    }
                    else
                    {
                        int sliceStart = 0;
                        int sliceEnd = 0;
                        for (int i = 0; i < slicenumber; i++)
                        {
                            // The end of each inclusive range is capped at Count - 1, so
                            // VideoSepratedSlice stays within the list.
                            sliceEnd = sliceStart + 16;
                            if (sliceEnd > allvideos.Count - 1)
                            {
                                sliceEnd = allvideos.Count - 1;
                            }
                            // A copied sub-range is turned into one page control and appended in
                            // order.
                            ip = AddVideosSliceData(VideoSepratedSlice(allvideos, sliceStart, sliceEnd));
                            //组合数据
                            listslice.Add(ip);
                            sliceStart = sliceEnd;
                        }
                    }

                    // The list holds one entry per loop pass, so its length matches
                    // TotalSliceNumbers unless an exception ended the loop early.
                    return listslice;
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Video version of AddSliceData. Each slot's source is the entry's VideoPath rather than
        /// an image, paired with its IconName. At most sixteen entries are placed; any beyond
        /// position 15 match no case.
        /// </summary>
        private iPhoneVideoSlice AddVideosSliceData(ObservableCollection<VideoDataStruct> Videos16)
        {
            try
            {
                #region 赋值
                // A new VideoSliceDataType per page, so controls never share slot state.
                VideoSliceDataType data = new VideoSliceDataType();
                // All sixteen slots are hidden first. Only positions actually filled by the loop
                // are switched back on.
                data.i0_VISIBLE = false;
                data.i1_VISIBLE = false;
                data.i2_VISIBLE = false;
                data.i3_VISIBLE = false;
                data.i4_VISIBLE = false;
                data.i5_VISIBLE = false;
                data.i6_VISIBLE = false;
                data.i7_VISIBLE = false;
                data.i8_VISIBLE = false;
                data.i9_VISIBLE = false;
                data.i10_VISIBLE = false;
                data.i11_VISIBLE = false;
                data.i12_VISIBLE = false;
                data.i13_VISIBLE = false;
                data.i14_VISIBLE = false;
                data.i15_VISIBLE = false;
                // The bound is Count - 1 inclusive, so a page of 3 videos fills slots 0, 1 and 2.
                for (int i = 0; i <= Videos16.Count - 1; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                // Slot 0 takes the first video's path and name, and then becomes
                                // visible.
                                data.i0Source = Videos16[i].VideoPath;
                                data.i0_NAME = Videos16[i].IconName;
                                data.i0_VISIBLE = true;
                                break;
                            }
                        case 1:
                            {
                                data.i1Source = Videos16[i].VideoPath;
                                data.i1_NAME = Videos16[i].IconName;
                                data.i1_VISIBLE = true;
                                break;
                            }
                        case 2:
                            {
                                data.i2Source = Videos16[i].VideoPath;
                                data.i2_NAME = Videos16[i].IconName;
                                data.i2_VISIBLE = true;
                                break;
                            }
                        case 3:
                            {
                                data.i3Source = Videos16[i].VideoPath;
                                data.i3_NAME = Videos16[i].IconName;
                                data.i3_VISIBLE = true;
                                break;
                            }
                        case 4:
                            {
                                data.i4Source = Videos16[i].VideoPath;
                                data.i4_NAME = Videos16[i].IconName;
                                data.i4_VISIBLE = true;
                                break;
                            }
                        case 5:
                            {
                                data.i5Source = Videos16[i].VideoPath;
                                data.i5_NAME = Videos16[i].IconName;
                                data.i5_VISIBLE = true;
                                break;
                            }
                        case 6:
                            {
                                data.i6Source = Videos16[i].VideoPath;
                                data.i6_NAME = Videos16[i].IconName;
                                data.i6_VISIBLE = true;
                                break;
                            }
                        case 7:
                            {
                                data.i7Source = Videos16[i].VideoPath;
                                data.i7_NAME = Videos16[i].IconName;
                                data.i7_VISIBLE = true;
                                break;
                            }
                        case 8:
                            {
                                data.i8Source = Videos16[i].VideoPath;
                                data.i8_NAME = Videos16[i].IconName;
                                data.i8_VISIBLE = true;
                                break;
                            }
                        case 9:
                            {
                                data.i9Source = Videos16[i].VideoPath;
                                data.i9_NAME = Videos16[i].IconName;
                                data.i9_VISIBLE = true;
                                break;
                            }
                        case 10:
                            {
                                data.i10Source = Videos16[i].VideoPath;
                                data.i10_NAME = Videos16[i].IconName;
                                data.i10_VISIBLE = true;
                                break;
                            }
                        case 11:
                            {
                                data.i11Source = Videos16[i].VideoPath;
                                data.i11_NAME = Videos16[i].IconName;
                                data.i11_VISIBLE = true;
                                break;
                            }
                        case 12:
                            {
                                data.i12Source = Videos16[i].VideoPath;
                                data.i12_NAME = Videos16[i].IconName;
                                data.i12_VISIBLE = true;
                                break;
                            }
                        case 13:
                            {
                                data.i13Source = Videos16[i].VideoPath;
                                data.i13_NAME = Videos16[i].IconName;
                                data.i13_VISIBLE = true;
                                break;
                            }
                        case 14:
                            {
                                data.i14Source = Videos16[i].VideoPath;
                                data.i14_NAME = Videos16[i].IconName;
                                data.i14_VISIBLE = true;
                                break;
                            }
                        case 15:
                            {
                                data.i15Source = Videos16[i].VideoPath;
                                data.i15_NAME = Videos16[i].IconName;
                                data.i15_VISIBLE = true;
                                break;
                            }
                    }
                }
                #endregion
                // Binds the filled data to the new control's grid1 through DataContext.
                iPhoneVideoSlice ip = new iPhoneVideoSlice() { grid1 = { DataContext = data } };

                return ip;
            }
            catch
            {
                // On failure the page becomes null, and GetVideosIcon still adds it to the list.
                return null;
            }

        }

        /// <summary>
        /// Inclusive copy of allvideos[index1..index2]. Indexes outside the list throw, and the
        /// caller's try turns that into null.
        /// </summary>
        private ObservableCollection<VideoDataStruct> VideoSepratedSlice(ObservableCollection<VideoDataStruct> allvideos, int index1, int index2)
        {
            ObservableCollection<VideoDataStruct> tmp = new ObservableCollection<VideoDataStruct>();
            // When index2 is below index1 the loop does not run and an empty collection is
            // returned.
            for (int i = index1; i <= index2; i++)
            {
                tmp.Add(allvideos[i]);
            }
            return tmp;

        }
        #endregion

        #region 获取音频图标

        /// <summary>
        /// Audio version of the paging flow. The whole audio list is split into pages of up to
        /// sixteen, each wrapped in an iPhoneAudioSlice; TotalSliceNumbers is updated, and any
        /// exception yields null.
        /// </summary>
        private ObservableCollection<iPhoneAudioSlice> GetAudiosIcon()
        {
            try
            {
                int slicenumber = 0;
                // Each call builds its own LibraryPath and asks it for the complete audio list.
                ObservableCollection<AudioDataStruct> allaudios = new LibraryPath().GetAudios();
                ObservableCollection<iPhoneAudioSlice> listslice = new ObservableCollection<iPhoneAudioSlice>();
                //计算切片数量
                if (allaudios.Count > 16)
                {
                    // Ceiling of Count / 16. Exactly 16 entries never reach this line, because the
                    // check is strictly greater than 16, so they make one page. For 100 entries,
                    // 100 / 16 is 6 with remainder 4, so there are 7 pages.
                    slicenumber = (allaudios.Count % 16 != 0) ? (allaudios.Count / 16 + 1) : (allaudios.Count / 16);
                }
                else
                { slicenumber = 1; }


                if (slicenumber != 0)
                {
                    // Written before paging begins, so it reflects this load even if a later step
                    // fails.
                    TotalSliceNumbers = slicenumber;
                    iPhoneAudioSlice ip;
                    //分割切片
                    if (slicenumber == 1)
                    {
                        // Up to sixteen audio entries, or none, become a single page built from
                        // the full list.
                        ip = AddAudiosSliceData(allaudios);
                        listslice.Add(ip);
                    }
                    else
                    {
                        int sliceStart = 0;
                        int sliceEnd = 0;
                        for (int i = 0; i < slicenumber; i++)
                        {
                            // Builds the inclusive end of the current range and caps it at the
                            // last index.
                            sliceEnd = sliceStart + 16;
                            if (sliceEnd > allaudios.Count - 1)
                            {
                                sliceEnd = allaudios.Count - 1;
                            }
                            // AudioSepratedSlice copies the range, and AddAudiosSliceData places
                            // it in slots from 0 upward.
                            ip = AddAudiosSliceData(AudioSepratedSlice(allaudios, sliceStart, sliceEnd));
                            //组合数据
                            listslice.Add(ip);
                            sliceStart = sliceEnd;
                        }
                    }

                    // Pages come back in the same order as the entries from GetAudios.
                    return listslice;
                }

                return null;
            }
            catch
            {
                // Any failure, such as GetAudios returning null or an index error, makes the audio
                // load return null.
                return null;
            }
        }

        /// <summary>
        /// Audio version of AddSliceData. Slot sources come from each entry's AudioPath, with
        /// IconName as the slot name. Only positions 0 to 15 have cases, so longer inputs are
        /// truncated to their first sixteen entries.
        /// </summary>
        private iPhoneAudioSlice AddAudiosSliceData(ObservableCollection<AudioDataStruct> Audios16)
        {
            try
            {
                #region 赋值
                // A new AudioSliceDataType per page.
                AudioSliceDataType data = new AudioSliceDataType();
                // Sixteen slots are hidden up front, so a last page with fewer entries shows only
                // the slots the loop fills.
                data.i0_VISIBLE = false;
                data.i1_VISIBLE = false;
                data.i2_VISIBLE = false;
                data.i3_VISIBLE = false;
                data.i4_VISIBLE = false;
                data.i5_VISIBLE = false;
                data.i6_VISIBLE = false;
                data.i7_VISIBLE = false;
                data.i8_VISIBLE = false;
                data.i9_VISIBLE = false;
                data.i10_VISIBLE = false;
                data.i11_VISIBLE = false;
                data.i12_VISIBLE = false;
                data.i13_VISIBLE = false;
                data.i14_VISIBLE = false;
                data.i15_VISIBLE = false;
                // For an input of 4 entries this fills slots 0–3 and leaves the rest hidden.
                for (int i = 0; i <= Audios16.Count - 1; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                // Path, name and visibility are written together for each slot,
                                // always from the same entry.
                                data.i0Source = Audios16[i].AudioPath;
                                data.i0_NAME = Audios16[i].IconName;
                                data.i0_VISIBLE = true;
                                break;
                            }
                        case 1:
                            {
                                data.i1Source = Audios16[i].AudioPath;
                                data.i1_NAME = Audios16[i].IconName;
                                data.i1_VISIBLE = true;
                                break;
                            }
                        case 2:
                            {
                                data.i2Source = Audios16[i].AudioPath;
                                data.i2_NAME = Audios16[i].IconName;
                                data.i2_VISIBLE = true;
                                break;
                            }
                        case 3:
                            {
                                data.i3Source = Audios16[i].AudioPath;
                                data.i3_NAME = Audios16[i].IconName;
                                data.i3_VISIBLE = true;
                                break;
                            }
                        case 4:
                            {
                                data.i4Source = Audios16[i].AudioPath;
                                data.i4_NAME = Audios16[i].IconName;
                                data.i4_VISIBLE = true;
                                break;
                            }
                        case 5:
                            {
                                data.i5Source = Audios16[i].AudioPath;
                                data.i5_NAME = Audios16[i].IconName;
                                data.i5_VISIBLE = true;
                                break;
                            }
                        case 6:
                            {
                                data.i6Source = Audios16[i].AudioPath;
                                data.i6_NAME = Audios16[i].IconName;
                                data.i6_VISIBLE = true;
                                break;
                            }
                        case 7:
                            {
                                data.i7Source = Audios16[i].AudioPath;
                                data.i7_NAME = Audios16[i].IconName;
                                data.i7_VISIBLE = true;
                                break;
                            }
                        case 8:
                            {
                                data.i8Source = Audios16[i].AudioPath;
                                data.i8_NAME = Audios16[i].IconName;
                                data.i8_VISIBLE = true;
                                break;
                            }
                        case 9:
                            {
                                data.i9Source = Audios16[i].AudioPath;
                                data.i9_NAME = Audios16[i].IconName;
                                data.i9_VISIBLE = true;
                                break;
                            }
                        case 10:
                            {
                                data.i10Source = Audios16[i].AudioPath;
                                data.i10_NAME = Audios16[i].IconName;
                                data.i10_VISIBLE = true;
                                break;
                            }
                        case 11:
                            {
                                data.i11Source = Audios16[i].AudioPath;
                                data.i11_NAME = Audios16[i].IconName;
                                data.i11_VISIBLE = true;
                                break;
                            }
                        case 12:
                            {
                                data.i12Source = Audios16[i].AudioPath;
                                data.i12_NAME = Audios16[i].IconName;
                                data.i12_VISIBLE = true;
                                break;
                            }
                        case 13:
                            {
                                data.i13Source = Audios16[i].AudioPath;
                                data.i13_NAME = Audios16[i].IconName;
                                data.i13_VISIBLE = true;
                                break;
                            }
                        case 14:
                            {
                                data.i14Source = Audios16[i].AudioPath;
                                data.i14_NAME = Audios16[i].IconName;
                                data.i14_VISIBLE = true;
                                break;
                            }
                        case 15:
                            {
                                data.i15Source = Audios16[i].AudioPath;
                                data.i15_NAME = Audios16[i].IconName;
                                data.i15_VISIBLE = true;
                                break;
                            }
                    }
                }
                #endregion
                // The data object reaches the control only through grid1's DataContext.
                iPhoneAudioSlice ip = new iPhoneAudioSlice() { grid1 = { DataContext = data } };

                return ip;
            }
            catch
            {
                // A failed page is returned as null and stored in the page list as it is.
                return null;
            }

        }
        /// <summary>
        /// Inclusive copy of allaudios[index1..index2].
        /// </summary>
        private ObservableCollection<AudioDataStruct> AudioSepratedSlice(ObservableCollection<AudioDataStruct> allaudios, int index1, int index2)
        {
            ObservableCollection<AudioDataStruct> tmp = new ObservableCollection<AudioDataStruct>();
            // Copies positions index1 through index2 inclusive into a new collection. A position
            // outside the list throws, and GetAudiosIcon's catch turns that into null.
            for (int i = index1; i <= index2; i++)
            {
                tmp.Add(allaudios[i]);
            }
            return tmp;

        }
        #endregion
    }
}
