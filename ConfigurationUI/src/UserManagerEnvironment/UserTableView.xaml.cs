using System;
using System.Diagnostics.CodeAnalysis;
using Unity;
using System.Windows.Controls;
using Welrevia.ConfigurationUI.Resources;
using Welrevia.Controls;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Constants;
using Welrevia.Infrastructure.Events;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.ObjectModel;
using Welrevia.Utility;

namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
    /// <summary>
    /// View used to display the list of users.
    /// </summary>
    public partial class UserTableView : WelreviaViewBase, IUserTableView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserTableView" /> class.
        /// </summary>
        public UserTableView()
        {
            BeforeInitialize();
            this.InitializeComponent();
            AfterInitialize();
        }

        /// <summary>
        /// Called when a column of the user table gets sorted. Created in order to handle a
        /// special sorting for the role column. The rest will be sorted by the default
        /// functionality of the DataGrid.
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Arguments of the event.</param>
        private void OnSortUserTable(object sender, DataGridSortingEventArgs e)
        {
            e.Handled = true;
            IUserTableViewModel viewModel = this.DataContext as IUserTableViewModel;
            e.Column.SortDirection = viewModel.SortUserTable(e.Column.SortMemberPath, e.Column.SortDirection);
        }
    }
}
