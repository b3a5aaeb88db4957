/*
 * Declares a profile-table view model: Initialize it, fill the profile-type grid, and pass the
 * grid's selected items back through GetSelectedItemsFromDataGrid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Welrevia.ConfigurationUI.ProfileManagerEnvironment
{
	public interface IProfileTableViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
	{
		void Initialize();

		void GetSelectedItemsFromDataGrid(System.Collections.IList selectedItems);

		void FillProfileTypeDataGrid();

	}
}
