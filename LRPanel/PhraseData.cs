using System.Collections.ObjectModel;
using LRPanel.iPhoneSliceControls;
namespace LRPanel
{
    /// <summary>
    /// Builds the side panel's pages of sixteen library icons for shapes, pictures, videos and
    /// sounds. Each page is a slice control whose grid is bound to a 16-cell data object. Every
    /// load also records its page count in TotalSliceNumbers.
    /// </summary>
    public class PhraseData
    {
        private int _totalSliceNumbers;
        /// <summary>
        /// Page count written by the most recent Get*LibData call. It stays at its old value when a
        /// load throws before the count is computed.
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
        /// Returns the picture pages, or null on any failure. Callers must check for null before
        /// binding.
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
        /// Returns the video pages, or null on any failure.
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
        /// Returns the audio pages, or null on any failure.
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
        /// Splits the library shapes into pages of sixteen and wraps each page in an iPhoneSlice.
        /// It has no try of its own and relies on GetLibData to turn exceptions into null.
        /// </summary>
        private ObservableCollection<iPhoneSlice> GetShapesIcons()
        {
            int slicenumber = 0;
            // The shape list is read fresh from LibraryPath on every call, so each call rebuilds
            // every page from scratch.
            ObservableCollection<VectorDataStruct> allshapes = new LibraryPath().GetShapes();
            ObservableCollection<iPhoneSlice> listslice = new ObservableCollection<iPhoneSlice>();
            //计算切片数量
            if (allshapes.Count > 16)
            {
                // Ceiling division into pages of sixteen. For example, 17 shapes give 2 pages, 32
                // give 2 and 33 give 3.
                slicenumber = (allshapes.Count % 16 != 0) ? (allshapes.Count / 16 + 1) : (allshapes.Count / 16);
            }
            else
            { slicenumber = 1; }


            if (slicenumber != 0)
            {
                // TotalSliceNumbers holds the count from the most recent load of any media type,
                // because the shape, picture, video and audio loaders all write this one property.
                TotalSliceNumbers = slicenumber;
                iPhoneSlice ip;
                //分割切片
                if (slicenumber == 1)
                {
                    ip = new iPhoneSlice();
                    // The whole list goes to AddSliceData, which fills at most sixteen cells.
                    ip = AddSliceData(allshapes);
                    listslice.Add(ip);
                }
                else
                {
                    int tmpI1 = 0;
                    int tmpj2 = 0;
                    for (int i = 0; i < slicenumber; i++)
                    {
                        ip = new iPhoneSlice();
                        // The window end is inclusive in SepratedSlice, and the next page starts
                        // from the value this page ended on.
                        tmpj2 = tmpI1 + 16;
                        if (tmpj2 > allshapes.Count - 1)
                        {
                            // Clamping to the last index keeps SepratedSlice from reading past the
                            // end on the final page.
                            tmpj2 = allshapes.Count - 1;
                        }
                        ip = AddSliceData(SepratedSlice(allshapes, tmpI1, tmpj2));
                        //组合数据
                        listslice.Add(ip);
                        tmpI1 = tmpj2;
                    }
                }

                return listslice;
            }
            return null;
        }

        /// <summary>
        /// Maps up to sixteen items onto the fixed cells i0 to i15 of one page. Any item past index
        /// 15 matches no case and is dropped. Any exception, for example a null list, returns null,
        /// and that null is then added to the page list as is.
        /// </summary>
        private iPhoneSlice AddSliceData(ObservableCollection<VectorDataStruct> Shapes16)
        {
            try
            {
                #region 赋值
                SliceDataType dahta = new SliceDataType();
                // Every cell starts hidden, so a short page shows only the cells that get data.
                // For example, 5 items leave cells 5 to 15 invisible.
                dahta.i0_VISIBLE = false;
                dahta.i1_VISIBLE = false;
                dahta.i2_VISIBLE = false;
                dahta.i3_VISIBLE = false;
                dahta.i4_VISIBLE = false;
                dahta.i5_VISIBLE = false;
                dahta.i6_VISIBLE = false;
                dahta.i7_VISIBLE = false;
                dahta.i8_VISIBLE = false;
                dahta.i9_VISIBLE = false;
                dahta.i10_VISIBLE = false;
                dahta.i11_VISIBLE = false;
                dahta.i12_VISIBLE = false;
                dahta.i13_VISIBLE = false;
                dahta.i14_VISIBLE = false;
                dahta.i15_VISIBLE = false;
                for (int i = 0; i <= Shapes16.Count - 1; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                dahta.i0Source = Shapes16[i].LibImages;
                                dahta.i0_NAME = Shapes16[i].IconName;
                                dahta.i0_VISIBLE = true;
                                break;
                            }
                        case 1:
                            {
                                dahta.i1Source = Shapes16[i].LibImages;
                                dahta.i1_NAME = Shapes16[i].IconName;
                                dahta.i1_VISIBLE = true;
                                break;
                            }
                        case 2:
                            {
                                dahta.i2Source = Shapes16[i].LibImages;
                                dahta.i2_NAME = Shapes16[i].IconName;
                                dahta.i2_VISIBLE = true;
                                break;
                            }
                        case 3:
                            {
                                dahta.i3Source = Shapes16[i].LibImages;
                                dahta.i3_NAME = Shapes16[i].IconName;
                                dahta.i3_VISIBLE = true;
                                break;
                            }
                        case 4:
                            {
                                dahta.i4Source = Shapes16[i].LibImages;
                                dahta.i4_NAME = Shapes16[i].IconName;
                                dahta.i4_VISIBLE = true;
                                break;
                            }
                        case 5:
                            {
                                dahta.i5Source = Shapes16[i].LibImages;
                                dahta.i5_NAME = Shapes16[i].IconName;
                                dahta.i5_VISIBLE = true;
                                break;
                            }
                        case 6:
                            {
                                dahta.i6Source = Shapes16[i].LibImages;
                                dahta.i6_NAME = Shapes16[i].IconName;
                                dahta.i6_VISIBLE = true;
                                break;
                            }
                        case 7:
                            {
                                dahta.i7Source = Shapes16[i].LibImages;
                                dahta.i7_NAME = Shapes16[i].IconName;
                                dahta.i7_VISIBLE = true;
                                break;
                            }
                        case 8:
                            {
                                dahta.i8Source = Shapes16[i].LibImages;
                                dahta.i8_NAME = Shapes16[i].IconName;
                                dahta.i8_VISIBLE = true;
                                break;
                            }
                        case 9:
                            {
                                dahta.i9Source = Shapes16[i].LibImages;
                                dahta.i9_NAME = Shapes16[i].IconName;
                                dahta.i9_VISIBLE = true;
                                break;
                            }
                        case 10:
                            {
                                dahta.i10Source = Shapes16[i].LibImages;
                                dahta.i10_NAME = Shapes16[i].IconName;
                                dahta.i10_VISIBLE = true;
                                break;
                            }
                        case 11:
                            {
                                dahta.i11Source = Shapes16[i].LibImages;
                                dahta.i11_NAME = Shapes16[i].IconName;
                                dahta.i11_VISIBLE = true;
                                break;
                            }
                        case 12:
                            {
                                dahta.i12Source = Shapes16[i].LibImages;
                                dahta.i12_NAME = Shapes16[i].IconName;
                                dahta.i12_VISIBLE = true;
                                break;
                            }
                        case 13:
                            {
                                dahta.i13Source = Shapes16[i].LibImages;
                                dahta.i13_NAME = Shapes16[i].IconName;
                                dahta.i13_VISIBLE = true;
                                break;
                            }
                        case 14:
                            {
                                dahta.i14Source = Shapes16[i].LibImages;
                                dahta.i14_NAME = Shapes16[i].IconName;
                                dahta.i14_VISIBLE = true;
                                break;
                            }
                        case 15:
                            {
                                dahta.i15Source = Shapes16[i].LibImages;
                                dahta.i15_NAME = Shapes16[i].IconName;
                                dahta.i15_VISIBLE = true;
                                break;
                            }
                    }
                }
                #endregion
                // The data object becomes the DataContext of the slice's grid1, which the cell
                // bindings read from.
                iPhoneSlice ip = new iPhoneSlice() { grid1 = { DataContext = dahta } };

                return ip;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Copies allshapes[index1..index2], with both ends included, into a new collection. For
        /// example, (0, 16) copies 17 items. Both indexes must lie within the list, or the indexer
        /// throws.
        /// </summary>
        private ObservableCollection<VectorDataStruct> SepratedSlice(ObservableCollection<VectorDataStruct> allshapes, int index1, int index2)
        {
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
        /// Picture counterpart of GetShapesIcons, with the same page arithmetic. Here the try is
        /// inside the method, so a failure from LibraryPath returns null before TotalSliceNumbers
        /// changes.
        /// </summary>
        private ObservableCollection<iPhonePictureSlice> GetPicturesIcon()
        {
            try
            {
                int slicenumber = 0;
                ObservableCollection<PictureDataStruct> allshapes = new LibraryPath().GetPictures();
                ObservableCollection<iPhonePictureSlice> listslice = new ObservableCollection<iPhonePictureSlice>();
                //计算切片数量
                if (allshapes.Count > 16)
                {
                    // Ceiling division into pages of sixteen. For example, 40 pictures give 3
                    // pages.
                    slicenumber = (allshapes.Count % 16 != 0) ? (allshapes.Count / 16 + 1) : (allshapes.Count / 16);
                }
                else
                { slicenumber = 1; }


                if (slicenumber != 0)
                {
                    TotalSliceNumbers = slicenumber;
                    iPhonePictureSlice ip;
                    //分割切片
                    if (slicenumber == 1)
                    {
                        ip = new iPhonePictureSlice();
                        // A single page takes the full list, which holds sixteen items or fewer.
                        ip = AddPicturesSliceData(allshapes);
                        listslice.Add(ip);
                    }
                    else
                    {
                        int tmpI1 = 0;
                        int tmpj2 = 0;
                        for (int i = 0; i < slicenumber; i++)
                        {
                            ip = new iPhonePictureSlice();
                            tmpj2 = tmpI1 + 16;
                            // The end index is inclusive, so it is clamped to the last valid
                            // index.
                            if (tmpj2 > allshapes.Count - 1)
                            {
                                tmpj2 = allshapes.Count - 1;
                            }
                            ip = AddPicturesSliceData(PictureSepratedSlice(allshapes, tmpI1, tmpj2));
                            //组合数据
                            listslice.Add(ip);
                            tmpI1 = tmpj2;
                        }
                    }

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
        /// Fills one picture page. Cells past the list length stay hidden, items past sixteen are
        /// ignored, and any exception returns null.
        /// </summary>
        private iPhonePictureSlice AddPicturesSliceData(ObservableCollection<PictureDataStruct> Pics16)
        {
            try
            {
                #region 赋值
                PictureSliceDataType dahta = new PictureSliceDataType();
                dahta.i0_VISIBLE = false;
                dahta.i1_VISIBLE = false;
                dahta.i2_VISIBLE = false;
                dahta.i3_VISIBLE = false;
                dahta.i4_VISIBLE = false;
                dahta.i5_VISIBLE = false;
                dahta.i6_VISIBLE = false;
                dahta.i7_VISIBLE = false;
                dahta.i8_VISIBLE = false;
                dahta.i9_VISIBLE = false;
                dahta.i10_VISIBLE = false;
                dahta.i11_VISIBLE = false;
                dahta.i12_VISIBLE = false;
                dahta.i13_VISIBLE = false;
                dahta.i14_VISIBLE = false;
                dahta.i15_VISIBLE = false;
                for (int i = 0; i <= Pics16.Count - 1; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                dahta.i0Source = Pics16[i].LibImages;
                                dahta.i0_NAME = Pics16[i].IconName;
                                dahta.i0_VISIBLE = true;
                                break;
                            }
                        case 1:
                            {
                                dahta.i1Source = Pics16[i].LibImages;
                                dahta.i1_NAME = Pics16[i].IconName;
                                dahta.i1_VISIBLE = true;
                                break;
                            }
                        case 2:
                            {
                                dahta.i2Source = Pics16[i].LibImages;
                                dahta.i2_NAME = Pics16[i].IconName;
                                dahta.i2_VISIBLE = true;
                                break;
                            }
                        case 3:
                            {
                                dahta.i3Source = Pics16[i].LibImages;
                                dahta.i3_NAME = Pics16[i].IconName;
                                dahta.i3_VISIBLE = true;
                                break;
                            }
                        case 4:
                            {
                                dahta.i4Source = Pics16[i].LibImages;
                                dahta.i4_NAME = Pics16[i].IconName;
                                dahta.i4_VISIBLE = true;
                                break;
                            }
                        case 5:
                            {
                                dahta.i5Source = Pics16[i].LibImages;
                                dahta.i5_NAME = Pics16[i].IconName;
                                dahta.i5_VISIBLE = true;
                                break;
                            }
                        case 6:
                            {
                                dahta.i6Source = Pics16[i].LibImages;
                                dahta.i6_NAME = Pics16[i].IconName;
                                dahta.i6_VISIBLE = true;
                                break;
                            }
                        case 7:
                            {
                                dahta.i7Source = Pics16[i].LibImages;
                                dahta.i7_NAME = Pics16[i].IconName;
                                dahta.i7_VISIBLE = true;
                                break;
                            }
                        case 8:
                            {
                                dahta.i8Source = Pics16[i].LibImages;
                                dahta.i8_NAME = Pics16[i].IconName;
                                dahta.i8_VISIBLE = true;
                                break;
                            }
                        case 9:
                            {
                                dahta.i9Source = Pics16[i].LibImages;
                                dahta.i9_NAME = Pics16[i].IconName;
                                dahta.i9_VISIBLE = true;
                                break;
                            }
                        case 10:
                            {
                                dahta.i10Source = Pics16[i].LibImages;
                                dahta.i10_NAME = Pics16[i].IconName;
                                dahta.i10_VISIBLE = true;
                                break;
                            }
                        case 11:
                            {
                                dahta.i11Source = Pics16[i].LibImages;
                                dahta.i11_NAME = Pics16[i].IconName;
                                dahta.i11_VISIBLE = true;
                                break;
                            }
                        case 12:
                            {
                                dahta.i12Source = Pics16[i].LibImages;
                                dahta.i12_NAME = Pics16[i].IconName;
                                dahta.i12_VISIBLE = true;
                                break;
                            }
                        case 13:
                            {
                                dahta.i13Source = Pics16[i].LibImages;
                                dahta.i13_NAME = Pics16[i].IconName;
                                dahta.i13_VISIBLE = true;
                                break;
                            }
                        case 14:
                            {
                                dahta.i14Source = Pics16[i].LibImages;
                                dahta.i14_NAME = Pics16[i].IconName;
                                dahta.i14_VISIBLE = true;
                                break;
                            }
                        case 15:
                            {
                                dahta.i15Source = Pics16[i].LibImages;
                                dahta.i15_NAME = Pics16[i].IconName;
                                dahta.i15_VISIBLE = true;
                                break;
                            }
                    }
                }
                #endregion
                // The page data binds through grid1's DataContext.
                iPhonePictureSlice ip = new iPhonePictureSlice() { grid1 = { DataContext = dahta } };

                return ip;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Inclusive copy of allshapes[index1..index2].
        /// </summary>
        private ObservableCollection<PictureDataStruct> PictureSepratedSlice(ObservableCollection<PictureDataStruct> allshapes, int index1, int index2)
        {
            ObservableCollection<PictureDataStruct> tmp = new ObservableCollection<PictureDataStruct>();
            for (int i = index1; i <= index2; i++)
            {
                tmp.Add(allshapes[i]);
            }
            return tmp;

        }
        #endregion

        #region 获取影像图标

        /// <summary>
        /// Video counterpart of the picture loader. It sets TotalSliceNumbers and returns null on
        /// any exception.
        /// </summary>
        private ObservableCollection<iPhoneVideoSlice> GetVideosIcon()
        {
            try
            {
                int slicenumber = 0;
                ObservableCollection<VideoDataStruct> allshapes = new LibraryPath().GetVideos();
                ObservableCollection<iPhoneVideoSlice> listslice = new ObservableCollection<iPhoneVideoSlice>();
                //计算切片数量
                if (allshapes.Count > 16)
                {
                    // Ceiling division into pages of sixteen. For example, 16 videos give 1 page
                    // and 17 give 2.
                    slicenumber = (allshapes.Count % 16 != 0) ? (allshapes.Count / 16 + 1) : (allshapes.Count / 16);
                }
                else
                { slicenumber = 1; }


                if (slicenumber != 0)
                {
                    TotalSliceNumbers = slicenumber;
                    iPhoneVideoSlice ip;
                    //分割切片
                    if (slicenumber == 1)
                    {
                        ip = new iPhoneVideoSlice();
                        ip = AddVideosSliceData(allshapes);
                        listslice.Add(ip);
                    }
                    else
                    {
                        int tmpI1 = 0;
                        int tmpj2 = 0;
                        for (int i = 0; i < slicenumber; i++)
                        {
                            ip = new iPhoneVideoSlice();
                            tmpj2 = tmpI1 + 16;
                            if (tmpj2 > allshapes.Count - 1)
                            {
                                tmpj2 = allshapes.Count - 1;
                            }
                            ip = AddVideosSliceData(VideoSepratedSlice(allshapes, tmpI1, tmpj2));
                            //组合数据
                            listslice.Add(ip);
                            tmpI1 = tmpj2;
                        }
                    }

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
        /// Fills one video page. The cell source is the item's VideoPath rather than an image, and
        /// the name comes from IconName.
        /// </summary>
        private iPhoneVideoSlice AddVideosSliceData(ObservableCollection<VideoDataStruct> Pics16)
        {
            try
            {
                #region 赋值
                VideoSliceDataType dahta = new VideoSliceDataType();
                dahta.i0_VISIBLE = false;
                dahta.i1_VISIBLE = false;
                dahta.i2_VISIBLE = false;
                dahta.i3_VISIBLE = false;
                dahta.i4_VISIBLE = false;
                dahta.i5_VISIBLE = false;
                dahta.i6_VISIBLE = false;
                dahta.i7_VISIBLE = false;
                dahta.i8_VISIBLE = false;
                dahta.i9_VISIBLE = false;
                dahta.i10_VISIBLE = false;
                dahta.i11_VISIBLE = false;
                dahta.i12_VISIBLE = false;
                dahta.i13_VISIBLE = false;
                dahta.i14_VISIBLE = false;
                dahta.i15_VISIBLE = false;
                for (int i = 0; i <= Pics16.Count - 1; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                dahta.i0Source = Pics16[i].VideoPath;
                                dahta.i0_NAME = Pics16[i].IconName;
                                dahta.i0_VISIBLE = true;
                                break;
                            }
                        case 1:
                            {
                                dahta.i1Source = Pics16[i].VideoPath;
                                dahta.i1_NAME = Pics16[i].IconName;
                                dahta.i1_VISIBLE = true;
                                break;
                            }
                        case 2:
                            {
                                dahta.i2Source = Pics16[i].VideoPath;
                                dahta.i2_NAME = Pics16[i].IconName;
                                dahta.i2_VISIBLE = true;
                                break;
                            }
                        case 3:
                            {
                                dahta.i3Source = Pics16[i].VideoPath;
                                dahta.i3_NAME = Pics16[i].IconName;
                                dahta.i3_VISIBLE = true;
                                break;
                            }
                        case 4:
                            {
                                dahta.i4Source = Pics16[i].VideoPath;
                                dahta.i4_NAME = Pics16[i].IconName;
                                dahta.i4_VISIBLE = true;
                                break;
                            }
                        case 5:
                            {
                                dahta.i5Source = Pics16[i].VideoPath;
                                dahta.i5_NAME = Pics16[i].IconName;
                                dahta.i5_VISIBLE = true;
                                break;
                            }
                        case 6:
                            {
                                dahta.i6Source = Pics16[i].VideoPath;
                                dahta.i6_NAME = Pics16[i].IconName;
                                dahta.i6_VISIBLE = true;
                                break;
                            }
                        case 7:
                            {
                                dahta.i7Source = Pics16[i].VideoPath;
                                dahta.i7_NAME = Pics16[i].IconName;
                                dahta.i7_VISIBLE = true;
                                break;
                            }
                        case 8:
                            {
                                dahta.i8Source = Pics16[i].VideoPath;
                                dahta.i8_NAME = Pics16[i].IconName;
                                dahta.i8_VISIBLE = true;
                                break;
                            }
                        case 9:
                            {
                                dahta.i9Source = Pics16[i].VideoPath;
                                dahta.i9_NAME = Pics16[i].IconName;
                                dahta.i9_VISIBLE = true;
                                break;
                            }
                        case 10:
                            {
                                dahta.i10Source = Pics16[i].VideoPath;
                                dahta.i10_NAME = Pics16[i].IconName;
                                dahta.i10_VISIBLE = true;
                                break;
                            }
                        case 11:
                            {
                                dahta.i11Source = Pics16[i].VideoPath;
                                dahta.i11_NAME = Pics16[i].IconName;
                                dahta.i11_VISIBLE = true;
                                break;
                            }
                        case 12:
                            {
                                dahta.i12Source = Pics16[i].VideoPath;
                                dahta.i12_NAME = Pics16[i].IconName;
                                dahta.i12_VISIBLE = true;
                                break;
                            }
                        case 13:
                            {
                                dahta.i13Source = Pics16[i].VideoPath;
                                dahta.i13_NAME = Pics16[i].IconName;
                                dahta.i13_VISIBLE = true;
                                break;
                            }
                        case 14:
                            {
                                dahta.i14Source = Pics16[i].VideoPath;
                                dahta.i14_NAME = Pics16[i].IconName;
                                dahta.i14_VISIBLE = true;
                                break;
                            }
                        case 15:
                            {
                                dahta.i15Source = Pics16[i].VideoPath;
                                dahta.i15_NAME = Pics16[i].IconName;
                                dahta.i15_VISIBLE = true;
                                break;
                            }
                    }
                }
                #endregion
                // The page data binds through grid1's DataContext.
                iPhoneVideoSlice ip = new iPhoneVideoSlice() { grid1 = { DataContext = dahta } };

                return ip;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Inclusive copy of allshapes[index1..index2]. Indexes outside the list throw, and the
        /// caller's try turns that into null.
        /// </summary>
        private ObservableCollection<VideoDataStruct> VideoSepratedSlice(ObservableCollection<VideoDataStruct> allshapes, int index1, int index2)
        {
            ObservableCollection<VideoDataStruct> tmp = new ObservableCollection<VideoDataStruct>();
            for (int i = index1; i <= index2; i++)
            {
                tmp.Add(allshapes[i]);
            }
            return tmp;

        }
        #endregion

        #region 获取音频图标

        /// <summary>
        /// Audio counterpart of the video loader, with the same page arithmetic and null-on-failure
        /// rule.
        /// </summary>
        private ObservableCollection<iPhoneAudioSlice> GetAudiosIcon()
        {
            try
            {
                int slicenumber = 0;
                ObservableCollection<AudioDataStruct> allshapes = new LibraryPath().GetAudios();
                ObservableCollection<iPhoneAudioSlice> listslice = new ObservableCollection<iPhoneAudioSlice>();
                //计算切片数量
                if (allshapes.Count > 16)
                {
                    // Ceiling division into pages of sixteen. For example, 48 clips give exactly 3
                    // pages.
                    slicenumber = (allshapes.Count % 16 != 0) ? (allshapes.Count / 16 + 1) : (allshapes.Count / 16);
                }
                else
                { slicenumber = 1; }


                if (slicenumber != 0)
                {
                    TotalSliceNumbers = slicenumber;
                    iPhoneAudioSlice ip;
                    //分割切片
                    if (slicenumber == 1)
                    {
                        ip = new iPhoneAudioSlice();
                        ip = AddAudiosSliceData(allshapes);
                        listslice.Add(ip);
                    }
                    else
                    {
                        int tmpI1 = 0;
                        int tmpj2 = 0;
                        for (int i = 0; i < slicenumber; i++)
                        {
                            ip = new iPhoneAudioSlice();
                            tmpj2 = tmpI1 + 16;
                            if (tmpj2 > allshapes.Count - 1)
                            {
                                tmpj2 = allshapes.Count - 1;
                            }
                            ip = AddAudiosSliceData(AudioSepratedSlice(allshapes, tmpI1, tmpj2));
                            //组合数据
                            listslice.Add(ip);
                            tmpI1 = tmpj2;
                        }
                    }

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
        /// Fills one audio page from AudioPath and IconName. Unused cells stay hidden, and items
        /// past sixteen are dropped.
        /// </summary>
        private iPhoneAudioSlice AddAudiosSliceData(ObservableCollection<AudioDataStruct> Pics16)
        {
            try
            {
                #region 赋值
                AudioSliceDataType dahta = new AudioSliceDataType();
                dahta.i0_VISIBLE = false;
                dahta.i1_VISIBLE = false;
                dahta.i2_VISIBLE = false;
                dahta.i3_VISIBLE = false;
                dahta.i4_VISIBLE = false;
                dahta.i5_VISIBLE = false;
                dahta.i6_VISIBLE = false;
                dahta.i7_VISIBLE = false;
                dahta.i8_VISIBLE = false;
                dahta.i9_VISIBLE = false;
                dahta.i10_VISIBLE = false;
                dahta.i11_VISIBLE = false;
                dahta.i12_VISIBLE = false;
                dahta.i13_VISIBLE = false;
                dahta.i14_VISIBLE = false;
                dahta.i15_VISIBLE = false;
                for (int i = 0; i <= Pics16.Count - 1; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                dahta.i0Source = Pics16[i].AudioPath;
                                dahta.i0_NAME = Pics16[i].IconName;
                                dahta.i0_VISIBLE = true;
                                break;
                            }
                        case 1:
                            {
                                dahta.i1Source = Pics16[i].AudioPath;
                                dahta.i1_NAME = Pics16[i].IconName;
                                dahta.i1_VISIBLE = true;
                                break;
                            }
                        case 2:
                            {
                                dahta.i2Source = Pics16[i].AudioPath;
                                dahta.i2_NAME = Pics16[i].IconName;
                                dahta.i2_VISIBLE = true;
                                break;
                            }
                        case 3:
                            {
                                dahta.i3Source = Pics16[i].AudioPath;
                                dahta.i3_NAME = Pics16[i].IconName;
                                dahta.i3_VISIBLE = true;
                                break;
                            }
                        case 4:
                            {
                                dahta.i4Source = Pics16[i].AudioPath;
                                dahta.i4_NAME = Pics16[i].IconName;
                                dahta.i4_VISIBLE = true;
                                break;
                            }
                        case 5:
                            {
                                dahta.i5Source = Pics16[i].AudioPath;
                                dahta.i5_NAME = Pics16[i].IconName;
                                dahta.i5_VISIBLE = true;
                                break;
                            }
                        case 6:
                            {
                                dahta.i6Source = Pics16[i].AudioPath;
                                dahta.i6_NAME = Pics16[i].IconName;
                                dahta.i6_VISIBLE = true;
                                break;
                            }
                        case 7:
                            {
                                dahta.i7Source = Pics16[i].AudioPath;
                                dahta.i7_NAME = Pics16[i].IconName;
                                dahta.i7_VISIBLE = true;
                                break;
                            }
                        case 8:
                            {
                                dahta.i8Source = Pics16[i].AudioPath;
                                dahta.i8_NAME = Pics16[i].IconName;
                                dahta.i8_VISIBLE = true;
                                break;
                            }
                        case 9:
                            {
                                dahta.i9Source = Pics16[i].AudioPath;
                                dahta.i9_NAME = Pics16[i].IconName;
                                dahta.i9_VISIBLE = true;
                                break;
                            }
                        case 10:
                            {
                                dahta.i10Source = Pics16[i].AudioPath;
                                dahta.i10_NAME = Pics16[i].IconName;
                                dahta.i10_VISIBLE = true;
                                break;
                            }
                        case 11:
                            {
                                dahta.i11Source = Pics16[i].AudioPath;
                                dahta.i11_NAME = Pics16[i].IconName;
                                dahta.i11_VISIBLE = true;
                                break;
                            }
                        case 12:
                            {
                                dahta.i12Source = Pics16[i].AudioPath;
                                dahta.i12_NAME = Pics16[i].IconName;
                                dahta.i12_VISIBLE = true;
                                break;
                            }
                        case 13:
                            {
                                dahta.i13Source = Pics16[i].AudioPath;
                                dahta.i13_NAME = Pics16[i].IconName;
                                dahta.i13_VISIBLE = true;
                                break;
                            }
                        case 14:
                            {
                                dahta.i14Source = Pics16[i].AudioPath;
                                dahta.i14_NAME = Pics16[i].IconName;
                                dahta.i14_VISIBLE = true;
                                break;
                            }
                        case 15:
                            {
                                dahta.i15Source = Pics16[i].AudioPath;
                                dahta.i15_NAME = Pics16[i].IconName;
                                dahta.i15_VISIBLE = true;
                                break;
                            }
                    }
                }
                #endregion
                // The page data binds through grid1's DataContext.
                iPhoneAudioSlice ip = new iPhoneAudioSlice() { grid1 = { DataContext = dahta } };

                return ip;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// Inclusive copy of allshapes[index1..index2].
        /// </summary>
        private ObservableCollection<AudioDataStruct> AudioSepratedSlice(ObservableCollection<AudioDataStruct> allshapes, int index1, int index2)
        {
            ObservableCollection<AudioDataStruct> tmp = new ObservableCollection<AudioDataStruct>();
            for (int i = index1; i <= index2; i++)
            {
                tmp.Add(allshapes[i]);
            }
            return tmp;

        }
        #endregion
    }
}
