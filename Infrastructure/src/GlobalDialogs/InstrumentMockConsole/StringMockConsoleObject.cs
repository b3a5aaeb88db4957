using Unity;

namespace Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole
{
    /// <summary>
    /// Representation for a string or numeric based property of
    /// the instrument. This object will transported via the
    /// CompositPresentationEvent Wf-Aktion. The WF selects
    /// the properied and invoke them in -out- and on - out direction.
    /// </summary>
    public class StringMockConsoleObject : InstrumentMockConsoleObject
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StringMockConsoleObject"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public StringMockConsoleObject(IUnityContainer container)
            : base(container)
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>string value.</value>
        public string Value
        {
            get { return CurrentValue; }
            set
            {
                if (CurrentValue == value) return;
                CurrentValue = value;
                OnPropertyChanged("Value");
            }
        }

        #endregion Properties

        #region InstrumentMockConsoleObject Members

        /// <summary>
        /// Called when [update value].
        /// </summary>
        protected override void OnUpdateValue()
        {
            OnPropertyChanged("Value");
        }

        #endregion InstrumentMockConsoleObject Members
    }
}
