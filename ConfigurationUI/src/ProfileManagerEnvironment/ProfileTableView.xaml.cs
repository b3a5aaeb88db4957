namespace Welrevia.ConfigurationUI.ProfileManagerEnvironment
{
    using System.Windows.Controls;
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// View used to list the profiles of the selected profile types.
    /// </summary>
    public partial class ProfileTableView : WelreviaViewBase, IProfileTableView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileTableView" /> class.
        /// </summary>
        public ProfileTableView()
        {
            BeforeInitialize();
            this.InitializeComponent();
            AfterInitialize();
        }

        /// <summary>
        /// Lists the profiles of the profile types selected now.
        /// </summary>
        private void OnProfileTypeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((IProfileTableViewModel)this.DataContext).GetSelectedItemsFromDataGrid(this.profileTypeGrid.SelectedItems);
        }
    }
}
