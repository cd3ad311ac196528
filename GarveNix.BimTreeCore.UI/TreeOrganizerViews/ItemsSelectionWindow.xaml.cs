/*
 * Window shell that defers to its ViewModelBase: once loaded it places itself near the mouse and
 * tells the view model, and every close request must pass the view model's CanClose check.
 */
using GarveNix.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace GarveNix.BimTreeCore.UI.TreeOrganizerViews
{
    public partial class ItemsSelectionWindow : Window
    {
        public ItemsSelectionWindow()
        {
            Preloader.Load();
            Closing += ViewClosing;
            Loaded += MainView_Loaded;
            InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            Common.UI.WindowStateSettingsHelper.SetFormLocationByMouse(this);
            ((Wpf.Extensions.Base.ViewModelBase)DataContext).ViewLoaded();
            // Detaches itself so positioning and ViewLoaded run once even if Loaded fires again.
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var vm = (Wpf.Extensions.Base.ViewModelBase)DataContext;
            if (!vm.CanClose())
            {
                // Cancelling keeps the window open while the view model refuses to close.
                e.Cancel = true;
                return;
            }

            vm.Close -= CloseView;
            vm.CloseView(true);
        }

        public void CloseView(bool b)
        {
            DialogResult = b;
            ((Wpf.Extensions.Base.ViewModelBase)DataContext).Close -= CloseView;
            Close();

        }
    }
}
