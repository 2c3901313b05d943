/*
 * Window that switches between a collapsed strip 59 units wide and the width it settled at when
 * first shown, using a btnCollapse button in its template. The first real resize records that
 * expanded width, and after that only the height follows content. A collapsed start requested
 * earlier is applied at that point. Collapsing clears the title and swaps the arrow icon, and
 * expanding restores both. Once the native handle exists, DWM is asked for unrounded corners and
 * the minimize and maximize buttons are hidden.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using EltaVio.Wpf.Extensions;
using EltaVio.Wpf.Preload;
using XamlImage = EltaVio.Wpf.Styles.Controls.XamlImage;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class CollapsableAsyncMainView
    {
        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT,
            DWMWCP_DONOTROUND,
            DWMWCP_ROUND,
            DWMWCP_ROUNDSMALL
        }
        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

        /// <summary>
        /// Stays 0 until the first real resize records the expanded width, which expanding
        /// restores.
        /// </summary>
        private double _widthOnStart;
        private bool _startCollapsed;
        private readonly double _widthCollapsed = 59;
        private string _title = string.Empty;

        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            _title = title;
            Preloader.Load();
            InitializeComponent();
            // Placed after InitializeComponent so a Title set in XAML is available as the
            // fallback.
            _title ??= Title;
            DataContext = viewModel;
            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }

        /// <summary>
        /// The window handle exists only from SourceInitialized onward, so the corner preference
        /// cannot be set in the constructor.
        /// </summary>
        private void OnSourceInitialized(object? sender, EventArgs e)
        {
            var hwnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            var attribute = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // DWMWCP_DONOTROUND is 1 by declaration order, and 4 is the size of the int-backed
            // enum.
            DwmSetWindowAttribute(hwnd, 33, ref attribute, 4);
        }

        /// <summary>
        /// The sender lives in the window's control template, so its TemplatedParent is the window.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            ((Window)((FrameworkElement)sender).TemplatedParent).Close();
        }

        /// <summary>
        /// The first SizeChanged has a previous width of 0 and is skipped, and the next one records
        /// the expanded width once. Limiting SizeToContent to Height stops content from resetting
        /// the width. A pending collapsed start is applied then and cleared.
        /// </summary>
        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var newWidth = e.NewSize.Width;
            var oldWidth = e.PreviousSize.Width;
            if (_widthOnStart == 0 && oldWidth != 0)
            {
                _widthOnStart = newWidth;
                SizeToContent = SizeToContent.Height;
                Width = newWidth;
                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            var btnCollapse = GetTemplateChild("btnCollapse");
            if (btnCollapse != null)
                ((Button)btnCollapse).Click += btnCollapseClick;
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Collapses now and sets the flag, so the size handler collapses again after it records
        /// the expanded width.
        /// </summary>
        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;
            var btnCollapse = GetTemplateChild("btnCollapse");
            Width = _widthCollapsed;
            if (btnCollapse != null)
            {
                var image = ((Button)btnCollapse).Content as XamlImage;
                image.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
            }
        }

        /// <summary>
        /// Allows a difference of up to 1 unit, so a width of 58.5 counts as collapsed.
        /// </summary>
        public bool IsCollapsed()
        {
            return Math.Abs(Width - _widthCollapsed) < 1;
        }

        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                var image = ((Button)sender).Content as XamlImage;
                image.SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
                Title = _title;
            }
            else
            {
                Width = _widthCollapsed;
                var image = ((Button)sender).Content as XamlImage;
                image.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
                // The title is cleared while collapsed and restored on expand from the constructor
                // value, or the window's own title when none was passed.
                Title = "";
            }
        }

        /// <summary>
        /// The base call raises SourceInitialized, so the corner handler runs before the buttons
        /// are hidden.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            WindowExtensions.HideMinimizeAndMaximizeButtons(this);
        }
    }
}
