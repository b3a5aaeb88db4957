/*
 * Wraps a long identifier in an object whose value is set once by the constructor.
 */
namespace Welrevia.Infrastructure.BaseClasses
{
    public class ServiceHandle
    {
        #region Constructor
        public ServiceHandle( long id )
        {
            m_IdNum = id;
        }
        #endregion

        #region Properties
        public long Id
        {
            get { return m_IdNum; }
        }
        #endregion

        #region Private Data
        /// <summary>
        /// Written only by the constructor, since Id exposes no setter.
        /// </summary>
        private long m_IdNum;
        #endregion

    }
}
