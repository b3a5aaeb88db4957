/*
 * Holds three settings for a separate publication overview: whether to provide it, its resolution
 * and its file type. Each setter raises OnPropertyChanged with the property name only when the new
 * value differs from the stored one, so assigning the same value again sends no notification.
 * DeepClone returns the inherited Clone result cast to this type.
 */
using System;
using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    [Serializable]
    public class SeparatePublicationConfiguration : ModelBase
    {
        /// <summary>
        /// Until a setter runs, this starts as false and the two enum fields start at their zero
        /// value.
        /// </summary>
        private bool provideSeparatePublicationOverview;
        private OverviewResolution publicationOverviewResolution;
        private OverviewFileType publicationOverviewFileType;
        public SeparatePublicationConfiguration()
        {
        }

        public bool ProvideSeparatePublicationOverview
        {
            get { return provideSeparatePublicationOverview; }
            set
            {
                if(provideSeparatePublicationOverview != value)
                {
                    provideSeparatePublicationOverview = value;
                    // The name string must be kept equal to the property name if the property is
                    // renamed.
                    OnPropertyChanged("ProvideSeparatePublicationOverview");
                }
            }
        }

        public OverviewResolution PublicationOverviewResolution
        {
            get { return publicationOverviewResolution; }
            set
            {
                if(publicationOverviewResolution != value)
                {
                    publicationOverviewResolution = value;
                    OnPropertyChanged("PublicationOverviewResolution");
                }
            }
        }

        public OverviewFileType PublicationOverviewFileType
        {
            get { return publicationOverviewFileType; }
            set
            {
                if(publicationOverviewFileType != value)
                {
                    publicationOverviewFileType = value;
                    OnPropertyChanged("PublicationOverviewFileType");
                }
            }
        }

        /// <summary>Gets a deep clone of the current instance.</summary>
        /// <remarks>A deep clone of an object is a copy of this instance with all references pointing to deep clones of itself.</remarks>
        /// <returns>A deep clone of this instance.</returns>
        public SeparatePublicationConfiguration DeepClone()
        {
            // The cast throws InvalidCastException if Clone returns an object of another type.
            return (SeparatePublicationConfiguration)Clone();
        }
    }
}
