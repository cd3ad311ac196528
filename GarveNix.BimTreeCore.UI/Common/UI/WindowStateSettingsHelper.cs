using System;
using System.Windows;
using System.Windows.Media;

namespace GarveNix.BimTreeCore.UI.Common.UI
{
    public static class WindowStateSettingsHelper
    {
        /// <summary>
        /// Puts the window's top left corner at the mouse pointer, moved back as far as it takes to keep
        /// the whole window on the pointer's screen.
        /// </summary>
        public static void SetFormLocationByMouse(Window window)
        {
            var mouse = System.Windows.Forms.Control.MousePosition;
            var area = System.Windows.Forms.Screen.FromPoint(mouse).WorkingArea;
            var toDevice = PresentationSource.FromVisual(window)?.CompositionTarget.TransformToDevice ?? Matrix.Identity;
            var width = window.ActualWidth * toDevice.M11;
            var height = window.ActualHeight * toDevice.M22;
            window.Left = Math.Max(area.Left, Math.Min(mouse.X, area.Right - width)) / toDevice.M11;
            window.Top = Math.Max(area.Top, Math.Min(mouse.Y, area.Bottom - height)) / toDevice.M22;
        }
    }
}
