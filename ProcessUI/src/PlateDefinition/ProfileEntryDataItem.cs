using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// Holds one RunProfileEntry and raises a change notification whenever a different entry is
    /// assigned.
    /// </summary>
    public class ProfileEntryDataItem : PropertyChangedBase
    {
        private RunProfileEntry runProfileEntry;
        public RunProfileEntry RunProfileEntry
        {
            get => runProfileEntry;
            set
            {
                // Assigning the entry already held raises no event.
                if (runProfileEntry != value)
                {
                    runProfileEntry = value;
                    // The string must match the property name exactly, or listeners watching
                    // RunProfileEntry will not refresh.
                    OnPropertyChanged(@"RunProfileEntry");
                }
            }
        }
    }
}
