/*
 * Abstract base that gives conversion event arguments a settable long handle identifier; the
 * protected constructor means only derived classes, such as the status argument, are ever created.
 */
namespace Welrevia.ObjectModel.Models.Utilities.SampleEventData
{
    #region HdaConvertEventArgumentBase

    public abstract class HdaConvertEventArgumentBase
    {
        #region members

        private long handleId;

        #endregion

        #region constructors

        protected HdaConvertEventArgumentBase()
        {
        }

        #endregion

        #region properties

        public long HandleId
        {
            get { return this.handleId; }
            set { this.handleId = value; }
        }

        #endregion
    }

    #endregion
}
