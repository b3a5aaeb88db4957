using System.ComponentModel;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog
{
    /// <summary>
    /// This is a class of data items for the combo box.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class ComboBoxItem
    {
        #region Private Fields

        //backend variables
        int _positionOfEntry;
        string _entryName;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxItem"/> class.
        /// </summary>
        /// <param name="positionOfEntry">backend value of the item</param>
        /// <param name="entryName">visible value of the item</param>
        public ComboBoxItem(int positionOfEntry, string entryName)
        {
            // A LicenseException here stops construction before either value is stored.
            LicenseManager.Validate(typeof(ComboBoxItem));

            LicenseChecks.DoPropertyChecks();

            // Both values are stored as given: no range check on the position and no null check on
            // the name, so EntryName may be null.
            PositionOfEntry = positionOfEntry;
            EntryName = entryName;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets the position value of the entry.
        /// </summary>
        public int PositionOfEntry
        {
            get { return _positionOfEntry; }
            // The setter is private, so an item cannot change after construction.
            private set { _positionOfEntry = value; }
        }

        /// <summary>
        /// Gets the name value of the entry.
        /// </summary>
        public string EntryName
        {
            get { return _entryName; }
            private set { _entryName = value; }
        }

        #endregion Public Properties
    }
}
