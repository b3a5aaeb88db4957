/*
 * Reports conversion progress as a count of converted files against a total, along with the handle
 * identifier inherited from the base class. Both counts start at zero and are plain settable
 * values, and nothing here ties one to the other.
 */
namespace Welrevia.ObjectModel.Models.Utilities.SampleEventData
{
    #region HdaConvertStatusEventArgument

    public class HdaConvertStatusEventArgument : HdaConvertEventArgumentBase
    {
        #region fields

        private int convertedFilesCount;
        private int totalFilesCount;

        #endregion

        #region construction / destruction

        public HdaConvertStatusEventArgument( )
        {
        }

        #endregion

        #region properties

        public int ConvertedFilesCount
        {
            get { return this.convertedFilesCount; }
            set { this.convertedFilesCount = value; }
        }

        public int TotalFilesCount
        {
            get { return this.totalFilesCount; }
            set { this.totalFilesCount = value; }
        }


        #endregion
    }

    #endregion
}
