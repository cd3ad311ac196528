/*
 * Main tree organizer window whose opening and closing go through the ViewModelBase in its
 * DataContext: it is placed by the mouse on first load, and the view model can veto closing.
 */
using GarveNix.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace GarveNix.BimTreeCore.UI.TreeOrganizerViews
{
    public partial class TreeOrganizerMainView : Window
    {
        public TreeOrganizerMainView()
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

            // Unhooked first so this window stops receiving the view model's Close event once it
            // is already closing.
            vm.Close -= CloseView;
            vm.CloseView(true);
        }

        public void CloseView(bool b)
        {
            // Setting DialogResult records the outcome that ShowDialog returns to the caller.
            DialogResult = b;
            ((Wpf.Extensions.Base.ViewModelBase)DataContext).Close -= CloseView;
            Close();
            
        }
    }
    
}
