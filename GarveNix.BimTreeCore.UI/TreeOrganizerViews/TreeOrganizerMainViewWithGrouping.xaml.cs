/*
 * Grouping variant of the tree organizer window; the view model in DataContext is told when the
 * window first loads and decides through CanClose whether the window may close.
 */
using GarveNix.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace GarveNix.BimTreeCore.UI.TreeOrganizerViews
{
    public partial class TreeOrganizerMainViewWithGrouping : Window
    {
        public TreeOrganizerMainViewWithGrouping()
        {
            Preloader.Load();
            Closing += ViewClosing;
            Loaded += MainView_Loaded;
            InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs before ViewLoaded, so the window is already near the cursor when the view model
            // starts its work.
            Common.UI.WindowStateSettingsHelper.SetFormLocationByMouse(this);
            ((Wpf.Extensions.Base.ViewModelBase)DataContext).ViewLoaded();
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var vm = (Wpf.Extensions.Base.ViewModelBase)DataContext;
            if (!vm.CanClose())
            {
                e.Cancel = true;
                return;
            }

            vm.Close -= CloseView;
            vm.CloseView(true);
        }

        public void CloseView(bool b)
        {
            // The flag passed in becomes the dialog result, which ShowDialog hands back to its
            // caller.
            DialogResult = b;
            ((Wpf.Extensions.Base.ViewModelBase)DataContext).Close -= CloseView;
            Close();

        }
    }
}
