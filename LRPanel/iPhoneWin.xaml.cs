/*
 * A library window slides in from the right edge of the primary screen while it fades in. When
 * that animation finishes, it fills myStackPanel with one slice control per library entry of the
 * kind set in iPhoneWinType: shapes, pictures, videos or audios. The list pages sideways by
 * animating its Canvas.Left in 582-unit steps, and CurrSliceNumber tracks the page against
 * TotalSliceNumbers. The add button picks a folder and opens an import window whose UpdateLib
 * event clears and reloads the list, and the edit button toggles delete buttons on every slice.
 * GlobalParas.publicPro.ResourceWinIsOpen is set when the window loads and cleared when it closes.
 */
using LRPanel.iPhoneSliceControls; using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using MessageBox = System.Windows.MessageBox;
using Window = System.Windows.Window;
using System.Threading;

namespace LRPanel
{
    /// <summary>
    /// iPhoneWin.xaml 的交互逻辑
    /// </summary>
    public partial class iPhoneWin : Window
    {
        /// <summary>
        /// Chooses which library is loaded, added to and edited. It has to be set before the window
        /// loads, because DisplayLib reads it only after the opening animation, and a value outside
        /// the four handled cases loads nothing.
        /// </summary>
        public RightPanelButtonType iPhoneWinType { get; set; }
        /// <summary>
        /// Backs EditSwitchIsOn; btEdit_Click flips it, and every reload sets it back to false.
        /// </summary>
        private bool _EditSwitchIsOn = false;  

        #region 右侧面板定制层数据为图形、图片、视频、音频四种

        /// <summary>
        /// Created anew by each Display method; its TotalSliceNumbers is copied into this window
        /// after the list is filled.
        /// </summary>
        private PhraseData phraseData;
        /// <summary>
        /// Upper bound for paging. CurrSliceNumber is the zero-based page index, and each reload
        /// resets it to 0.
        /// </summary>
        private int TotalSliceNumbers = 0;
        private int CurrSliceNumber = 0;
        #endregion

        #region 构造函数
        public iPhoneWin()
        {
            InitializeComponent();
            // The window starts invisible, just past the right edge of the primary screen and
            // centred vertically; ShowWin animates it in from this position.
            Opacity = 0;
            Left = SystemParameters.PrimaryScreenWidth;
            Top = (SystemParameters.PrimaryScreenHeight - Height)/2;
            // Loading happens in two stages: Loaded starts the slide-in, and only the animation's
            // completion triggers DisplayLib.
            Loaded += iPhoneWin_Loaded;
            Closed += iPhoneWin_Closed;
        }

        void iPhoneWin_Closed(object sender, EventArgs e)
        {
            // Clears the shared flag that iPhoneWin_Loaded sets, so the rest of the program sees
            // that no resource window is open.
            GlobalParas.publicPro.ResourceWinIsOpen = false;
        }

        void iPhoneWin_Loaded(object sender, RoutedEventArgs e)
        {
            ShowWin();//调用窗体淡入动画
            // The library is not filled here; sb_Completed does that after the animation ends.
            // This handler only resets edit mode, keeps the window above others and marks it open.
            EditSwitchIsOn = false;
            Topmost = true;
            GlobalParas.publicPro.ResourceWinIsOpen = true;

        }
        /// <summary>
        /// Runs on the UI thread, called through sb_Completed's dispatcher call, and picks the
        /// loader that matches iPhoneWinType.
        /// </summary>
        private void DisplayLib()
        {
            switch (iPhoneWinType)
            {
                case RightPanelButtonType.Shapes:
                    DisplaySlices();
                    break;
                case RightPanelButtonType.Pictures:
                    DisplayPictures();
                    break;
                case RightPanelButtonType.Videos:
                    DisplayVideos();
                    break;
                case RightPanelButtonType.Audios:
                    DisplayAudios();
                    break;
            }
        }
        #endregion
        #region 显示图形
        /// <summary>
        /// A PleaseWait window owned by this one stays up while PhraseData builds the shape slices,
        /// each slice is wired up and appended to myStackPanel. On any exception the busy window is
        /// closed if it was created and the full exception text is shown; items added before the
        /// failure stay in the list.
        /// </summary>
        private void DisplaySlices()
        {
            BusyInd.PleaseWait busy = null;
            try
            {
                busy = new BusyInd.PleaseWait();
                busy.Owner = this;
                busy.Show();

                 phraseData = new PhraseData();
                var sliceDesigners = phraseData.GetLibData(RightPanelButtonType.Shapes);
            
            
                // Clicking an item's content closes the library.
            foreach (var sliceDesigner in sliceDesigners)
            {
                #region 在主窗口加载事件来容器链表(切换列表)
                sliceDesigner.passContentClickCommandToInkCanvas += delegate(LibContentType t, string s) { this.Close(); };
                #endregion
                #region 在主窗口加载事件来容器链表(展开列表)
                // A slice that asks for a refresh rebuilds the whole list through
                // winLib_UpdateLib, which switches on iPhoneWinType again.
                sliceDesigner.RefreshWin += delegate
                {
                    winLib_UpdateLib();
                };
                #endregion
                myStackPanel.Items.Add(sliceDesigner);
            }
            // Copied only after every item is added, so the paging bound matches the list that is
            // now loaded.
            TotalSliceNumbers = phraseData.TotalSliceNumbers;
            busy.Close();
            }
            catch(Exception ex)
            {
                if (busy != null) busy.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 显示图像
        /// <summary>
        /// Same sequence as DisplaySlices, but with picture slices from GetPicturesLibData; a
        /// refresh request from any slice still goes through winLib_UpdateLib.
        /// </summary>
        private void DisplayPictures()
        {
            BusyInd.PleaseWait busy = null;
            try
            {
                busy = new BusyInd.PleaseWait();
                busy.Owner = this;
                busy.Show();
                phraseData = new PhraseData();
                ObservableCollection<iPhonePictureSlice> sliceDesigners = phraseData.GetPicturesLibData(RightPanelButtonType.Pictures);
                foreach (var sliceDesigner in sliceDesigners)
                {
                    #region 在主窗口加载事件来容器链表(切换列表)
                    sliceDesigner.passContentClickCommandToInkCanvas += delegate(LibContentType t, string s) { this.Close(); };
                    #endregion
                    #region 在主窗口加载事件来容器链表(展开列表)
                    sliceDesigner.RefreshWin += delegate
                    {
                        winLib_UpdateLib();
                    };
                    #endregion
                    myStackPanel.Items.Add(sliceDesigner);
                }
                TotalSliceNumbers = phraseData.TotalSliceNumbers;
                busy.Close();
            }
            catch (Exception ex)
            {
                if (busy != null) busy.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 展示视频
        /// <summary>
        /// Same sequence for video slices from GetVideosLibData, including the busy window, the
        /// per-slice handlers and the exception message.
        /// </summary>
        private void DisplayVideos()
        {

            BusyInd.PleaseWait busy = null;
            try
            {
                busy = new BusyInd.PleaseWait();
                busy.Owner = this;
                busy.Show();

                phraseData = new PhraseData();
                ObservableCollection<iPhoneVideoSlice> sliceDesigners = phraseData.GetVideosLibData(RightPanelButtonType.Videos);
                foreach (var sliceDesigner in sliceDesigners)
                {
                    #region 在主窗口加载事件来容器链表(切换列表)
                    sliceDesigner.passContentClickCommandToInkCanvas += delegate(LibContentType t, string s)
                    { this.Close(); };
                    #endregion
                    #region 在主窗口加载事件来容器链表(展开列表)
                    sliceDesigner.RefreshWin += delegate
                    {
                        winLib_UpdateLib();
                    };
                    #endregion
                    myStackPanel.Items.Add(sliceDesigner);
                }
                TotalSliceNumbers = phraseData.TotalSliceNumbers;
                busy.Close();
            }
            catch (Exception ex)
            {
                if (busy != null) busy.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 展示音频
        /// <summary>
        /// Same sequence for audio slices from GetAudiosLibData; TotalSliceNumbers is again taken
        /// from the new PhraseData.
        /// </summary>
        private void DisplayAudios()
        {
            BusyInd.PleaseWait busy = null;
            try
            {
                busy = new BusyInd.PleaseWait();
                busy.Owner = this;
                busy.Show();

                phraseData = new PhraseData();
                ObservableCollection<iPhoneAudioSlice> sliceDesigners = phraseData.GetAudiosLibData(RightPanelButtonType.Audios);
                foreach (var sliceDesigner in sliceDesigners)
                {
                    #region 在主窗口加载事件来容器链表(切换列表)
                    sliceDesigner.passContentClickCommandToInkCanvas += delegate(LibContentType t, string s)
                    { this.Close(); };
                    #endregion
                    #region 在主窗口加载事件来容器链表(展开列表)
                    sliceDesigner.RefreshWin += delegate
                    {
                        winLib_UpdateLib();
                    };
                    #endregion
                    myStackPanel.Items.Add(sliceDesigner);
                }
                TotalSliceNumbers = phraseData.TotalSliceNumbers;
                busy.Close();
            }
            catch (Exception ex)
            {
                if (busy != null) busy.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 资源窗体淡入动画
        /// <summary>
        /// Builds a 500 ms storyboard that moves Left from its off-screen start to the horizontal
        /// centre of the primary screen and fades Opacity from 0 to 1 at the same time. For
        /// example, on a screen 1920 wide with a window 600 wide, Left goes from 1920 to 660.
        /// </summary>
        private void ShowWin()
        {
            try
            {
                Storyboard sb = new Storyboard();

                // Subscribed before Begin, so sb_Completed runs once both animations have
                // finished.
                sb.Completed += new EventHandler(sb_Completed);
                DoubleAnimation showWin = new DoubleAnimation(Left,
                    (SystemParameters.PrimaryScreenWidth - Width) / 2, new Duration(TimeSpan.FromMilliseconds(500)));
                Storyboard.SetTarget(showWin, this);
                Storyboard.SetTargetProperty(showWin, new PropertyPath("Left"));
                sb.Children.Add(showWin);
                DoubleAnimation dAnimation = new DoubleAnimation(0, 1,  new Duration(TimeSpan.FromMilliseconds(500)));
                Storyboard.SetTarget(dAnimation, this);
                Storyboard.SetTargetProperty(dAnimation, new PropertyPath("Opacity"));
                sb.Children.Add(dAnimation);
                FrameworkElement fe = new FrameworkElement();
                fe.Resources.Add("rectAnimation", sb);
                sb.Begin();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


        }
        /// <summary>
        /// Starts a worker thread whose only job is to marshal DisplayLib back to the UI thread. It
        /// uses SystemIdle priority, so the list is filled after pending input and rendering work,
        /// and passes a one-second timeout to the Invoke call.
        /// </summary>
        private void sb_Completed(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ThreadStart(delegate()
            {
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.SystemIdle, TimeSpan.FromSeconds(1), new Action(DisplayLib));                      
            }));
            thread.Start();
        }
        #endregion

        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        // 注意：ListBox、Canvas严禁使用动画左侧的Margin-Left，否则动画结束画面跳变至动画前的Margin位置

        #region 资源库下一页按键方法
        // 资源下一页按键后资源列表执行相应动画
        private void MoveLeft()
        {
            
            // A Canvas.Left that was never set reads as NaN and is treated as 0, so the first step
            // starts from the origin.
            double target = double.IsNaN(Canvas.GetLeft(myStackPanel)) ? 0 : Canvas.GetLeft(myStackPanel);
            // Advances only while a later page exists. With three pages, CurrSliceNumber goes 0,
            // 1, 2, and further clicks do nothing. Each step slides the list 582 units left over
            // 200 ms.
            if(CurrSliceNumber < TotalSliceNumbers-1)
            {
                CurrSliceNumber++;
                Storyboard sb = new Storyboard();
                // The finished storyboard holds its end value, so the next GetLeft returns it and
                // the steps add up: 0, -582, -1164.
                DoubleAnimation da = new DoubleAnimation(target, target - 582, new Duration(TimeSpan.FromMilliseconds(200)));
                Storyboard.SetTarget(da, myStackPanel);
                Storyboard.SetTargetProperty(da, new PropertyPath("(Canvas.Left)"));
                sb.Children.Add(da);
                FrameworkElement fe = new FrameworkElement();
                fe.Resources.Add("rectAnimation", sb);
                sb.Begin();
            }
         
        }
        #endregion

        #region 资源库上一页按键方法
        // 资源上一页按键后资源列表执行相应动画
        private void MoveRight()
        {
            
            // Reads the held animated position the same way MoveLeft does, with NaN treated as 0.
            double target = double.IsNaN(Canvas.GetLeft(myStackPanel)) ? 0 : Canvas.GetLeft(myStackPanel);
            // Moves back only while the list sits left of its start. The page index drops by one
            // when it is below TotalSliceNumbers, and the list slides 582 units right, for example
            // from -1164 to -582.
            if (target < 0)
            {
                if (CurrSliceNumber < TotalSliceNumbers)
                {
                    CurrSliceNumber--;
                }

                Storyboard sb = new Storyboard();
                DoubleAnimation da = new DoubleAnimation(target, target + 582, new Duration(TimeSpan.FromMilliseconds(200)));
                Storyboard.SetTarget(da, myStackPanel);
                Storyboard.SetTargetProperty(da, new PropertyPath("(Canvas.Left)"));
                sb.Children.Add(da);
                FrameworkElement fe = new FrameworkElement();
                fe.Resources.Add("rectAnimation", sb);
                sb.Begin();
            }
           
        }
        #endregion
        /// <summary>
        /// Previous slides the list right to show earlier pages, and next slides it left.
        /// </summary>
        private void btPrevious_Click(object sender, RoutedEventArgs e)
        {
            MoveRight();
        }

        private void btNext_Click(object sender, RoutedEventArgs e)
        {
            MoveLeft();
        }

        /// <summary>
        /// Sends the add button to the importer for the current library kind; any other type does
        /// nothing.
        /// </summary>
        private void btAdd_Click(object sender, RoutedEventArgs e)
        {
            switch (iPhoneWinType)
            {
                case RightPanelButtonType.Shapes:
                    AddSlices();
                    break;
                case RightPanelButtonType.Pictures:
                    AddPictures();
                    break;
                case RightPanelButtonType.Videos:
                    AddVideos();
                    break;
                case RightPanelButtonType.Audios:
                    AddAudios();
                    break;
            }
        }

        #region  添加图形子程序
       // 添加图形按键后相应
       private   void AddSlices()
        {
           // Only a confirmed folder choice continues, and a cancelled dialog changes nothing. The
           // chosen path is stored in the static AddLib.DataStore.FolderPath before WinLibSelect
           // is created.
           BusyInd.PleaseWait busy = null;
           try
           {
               #region 选择文件夹
               using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
               {
                   if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                   {
                       busy = new BusyInd.PleaseWait();
                       busy.Owner = this;
                       busy.Show();
                       AddLib.DataStore.FolderPath = dialog.SelectedPath;
                       AddLib.WinLibSelect selectWin = new AddLib.WinLibSelect();
                       // The select window is shown modeless and topmost, and its UpdateLib event
                       // reloads this list when it fires. The busy window closes as soon as the
                       // select window appears, not when importing ends.
                       selectWin.UpdateLib += winLib_UpdateLib;
                       selectWin.Topmost = true;
                       selectWin.Show();
                       busy.Close();
                   }
               }
               #endregion
           }
           catch (Exception ex)
           {
               if (busy != null) busy.Close();
               MessageBox.Show(ex.ToString());
           }
        }
       #endregion

        #region 添加图片子程序
        /// <summary>
        /// Same flow as AddSlices, using PictureDataStore and WinPictureLibSelect; that window's
        /// UpdateLib reloads picture slices directly rather than switching on iPhoneWinType.
        /// </summary>
        private void AddPictures()
        {
            BusyInd.PleaseWait busy = null;
            try
            {
                using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
                {
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        busy = new BusyInd.PleaseWait();
                        busy.Owner = this;
                        busy.Show();
                        AddLib.Pictures.PictureDataStore.FolderPath = dialog.SelectedPath;
                        AddLib.WinPictureLibSelect selectWin = new AddLib.WinPictureLibSelect();
                        selectWin.UpdateLib += winLib_UpdateLib_Pictures;
                        selectWin.Topmost = true;
                        selectWin.Show();
                        busy.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                if (busy != null) busy.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 添加视频子程序
        /// <summary>
        /// Same flow for videos: the path goes to VideoDataStore, and WinVideoLibSelect's UpdateLib
        /// calls winLib_UpdateLib_Videos.
        /// </summary>
        private void AddVideos()
        {
            BusyInd.PleaseWait busy = null;
            try
            {
                using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
                {
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        busy = new BusyInd.PleaseWait();
                        busy.Owner = this;
                        busy.Show();
                        AddLib.Videos.VideoDataStore.FolderPath = dialog.SelectedPath;
                        AddLib.WinVideoLibSelect selectWin = new AddLib.WinVideoLibSelect();
                        selectWin.UpdateLib += winLib_UpdateLib_Videos;
                        selectWin.Topmost = true;
                        selectWin.Show();
                        busy.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                if (busy != null) busy.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 添加音频子程序

        /// <summary>
        /// Same flow for audios: the path goes to AudioDataStore, and WinAudioLibSelect's UpdateLib
        /// calls winLib_UpdateLib_Audios.
        /// </summary>
        private void AddAudios()
        {
            BusyInd.PleaseWait busy = null;
            try
            {
                using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
                {
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        busy = new BusyInd.PleaseWait();
                        busy.Owner = this;
                        busy.Show();
                        AddLib.Audios.AudioDataStore.FolderPath = dialog.SelectedPath;
                        AddLib.WinAudioLibSelect selectWin = new AddLib.WinAudioLibSelect();
                        selectWin.UpdateLib += winLib_UpdateLib_Audios;
                        selectWin.Topmost = true;
                        selectWin.Show();
                        busy.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                if (busy != null) busy.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 图像窗口显示
        //添加按键触发本方法
        private void winLib_UpdateLib()
        {
            // Clearing first stops a reload from appending new slices after the old ones.
            myStackPanel.Items.Clear();
            // The rebuilt list opens on its first page, and out of edit mode, as its items show no
            // delete buttons.
            myStackPanel.BeginAnimation(Canvas.LeftProperty, null);
            CurrSliceNumber = 0;
            EditSwitchIsOn = false;
            // Reloads by iPhoneWinType, so this method serves every library kind, while the
            // _Pictures, _Videos and _Audios variants each load one kind.
            switch (iPhoneWinType)
            {
                case RightPanelButtonType.Shapes:
                    DisplaySlices();
                    break;
                case RightPanelButtonType.Pictures:
                    DisplayPictures();
                    break;
                case RightPanelButtonType.Videos:
                    DisplayVideos();
                    break;
                case RightPanelButtonType.Audios:
                    DisplayAudios();
                    break;
            }
        }
        #endregion

        #region 图片窗口显示
        // 添加按键触发本方法
        private void winLib_UpdateLib_Pictures()
        {
            myStackPanel.Items.Clear();
            // Passing null to BeginAnimation removes the held paging animation, so Canvas.Left
            // goes back to its non-animated value, which matches CurrSliceNumber being 0.
            myStackPanel.BeginAnimation(Canvas.LeftProperty, null);
            CurrSliceNumber = 0;
            EditSwitchIsOn = false;
            DisplayPictures();
        }
        #endregion

        #region 视频窗口显示
        //添加按键触发本方法
        private void winLib_UpdateLib_Videos()
        {
            // Same reset as the picture reload, then loads video slices.
            myStackPanel.Items.Clear();
            myStackPanel.BeginAnimation(Canvas.LeftProperty, null);
            CurrSliceNumber = 0;
            EditSwitchIsOn = false;
            DisplayVideos();
        }
        #endregion

        #region 音频窗口显示
        // 添加按键触发本方法
        private void winLib_UpdateLib_Audios()
        {
            // Same reset as the picture reload, then loads audio slices.
            myStackPanel.Items.Clear();
            myStackPanel.BeginAnimation(Canvas.LeftProperty, null);
            CurrSliceNumber = 0;
            EditSwitchIsOn = false;
            DisplayAudios();
        }
        #endregion

        /// <summary>
        /// Collects every slice in myStackPanel as an EditSlice and flips EditSwitchIsOn. Turning
        /// it on shows a delete button on each slice, and turning it off hides them all. An
        /// unhandled iPhoneWinType leaves the list empty, so only the flag flips.
        /// </summary>
        private void btEdit_Click(object sender, RoutedEventArgs e)
        {
            List<EditSlice> displayList = new List<EditSlice>();
            switch (iPhoneWinType)
            {
                case RightPanelButtonType.Shapes:
                    ShapesInterface(displayList);
                    break;
                case RightPanelButtonType.Pictures:
                    PicturesInterface(displayList);
                    break;
                case RightPanelButtonType.Videos:
                    VideosInterface(displayList);
                    break;
                case RightPanelButtonType.Audios:
                    AudiosInterface(displayList);
                    break;
            }
            if (displayList != null)
            {
                if (EditSwitchIsOn == false) //开启编辑开关
                {
                    EditSwitchIsOn = true;
                    foreach (var slice in displayList)
                    {
                        slice.DisplayDeleteButton();
                    }
                }
                else//关闭编辑开关
                {
                    EditSwitchIsOn = false;
                    foreach (var slice in displayList)
                    {
                        slice.HideDeleteButton();
                    }
                }

            }
        }
        /// <summary>
        /// The foreach casts every item to the slice type that the matching Display method adds; an
        /// item of another type would throw InvalidCastException.
        /// </summary>
        private  void ShapesInterface(List<EditSlice> editSlice)
        {
            foreach (iPhoneSlice slice in myStackPanel.Items)
            {
                editSlice.Add(slice);
            }
            
        }
        private void PicturesInterface(List<EditSlice> editSlice)
        {
            foreach (iPhonePictureSlice slice in myStackPanel.Items)
            {
                editSlice.Add(slice);
            }           
        }
        private void VideosInterface(List<EditSlice> editSlice)
        {
            foreach (iPhoneVideoSlice slice in myStackPanel.Items)
            {
                editSlice.Add(slice);
            }           
        }
        private void AudiosInterface(List<EditSlice> editSlice)
        {
            foreach (iPhoneAudioSlice slice in myStackPanel.Items)
            {
                editSlice.Add(slice);
            }           
        }
        /// <summary>
        /// Plain wrapper over _EditSwitchIsOn with no change notification; iPhoneWin_Loaded and
        /// every reload set it to false.
        /// </summary>
        public bool EditSwitchIsOn
        {
            get { return _EditSwitchIsOn; }
            set { _EditSwitchIsOn = value; }
        }
    }
}
