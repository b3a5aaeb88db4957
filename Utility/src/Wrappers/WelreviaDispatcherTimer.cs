namespace Welrevia.Utility.Wrappers
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Threading;

    /// <summary>
    /// Wrapper for System.Windows.Threading.DispatcherTimer which is testable
    /// and allows for changing the priority after instantiation.
    /// </summary>
    [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public class WelreviaDispatcherTimer : IWelreviaDispatcherTimer
    {
        /// <summary>
        /// Holds the wrapped DispatcherTimer.
        /// </summary>
        private DispatcherTimer WrappedTimer;

        /// <summary>
        /// Holds the priority of the dispatcher timer.
        /// </summary>
        private DispatcherPriority _DispatcherPriority;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaDispatcherTimer" /> class.
        /// </summary>
        public WelreviaDispatcherTimer()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaDispatcherTimer));
            this._DispatcherPriority = DispatcherPriority.Background;
            this.WrappedTimer = new DispatcherTimer(_DispatcherPriority);
            this.WrappedTimer.Tick += new EventHandler(this.Wrapped_DispatcherTimer_Tick);
        }
        #endregion Constructors

        #region Events
        /// <summary>Raised when the timer has ticked.</summary>
        public event EventHandler Tick;
        #endregion Events

        #region Methods
        /// <summary>
        /// Invoked when the wrapped DispatcherTimer has ticked.
        /// Forwards the notification.
        /// </summary>
        /// <param name="sender">Object of the inital event which is not provided.</param>
        /// <param name="e">Event arguments of the inital event.</param>
        private void Wrapped_DispatcherTimer_Tick(object sender, EventArgs e)
        {
            if (this.Tick != null)
            {
                this.Tick(this, e);
            }
        }

        /// <summary>
        /// Start the wrapped DispatcherTimer.
        /// </summary>
        public void Start()
        {
            this.WrappedTimer.Start();
        }

        /// <summary>
        /// Stop the wrapped DispatcherTimer.
        /// </summary>
        public void Stop()
        {
            this.WrappedTimer.Stop();
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// Gets or sets the <see cref="TimeSpan" /> interval at which the wrapped dispatcher timer will tick.
        /// </summary>
        /// <value>
        /// A <see cref="TimeSpan" /> that represents the interval at which the wrapped dispatcher timer will tick.
        /// </value>
        public TimeSpan Interval
        {
            get { return this.WrappedTimer.Interval; }
            set { this.WrappedTimer.Interval = value; }
        }

        /// <summary>
        /// Gets or sets the dispatcher priority.
        /// Recreates the wrapped dispatcher timer.
        /// </summary>
        /// <value>
        /// A <see cref="DispatcherPriority" /> enumeration value.
        /// </value>
        public DispatcherPriority DispatcherPriority
        {
            get 
            { 
                return this._DispatcherPriority; 
            }
            set
            {
                if (_DispatcherPriority != value)
                {
                    bool enabled = false;
                    if (this.WrappedTimer.IsEnabled)
                    {
                        this.WrappedTimer.Stop();
                        enabled = true;
                    }

                    this._DispatcherPriority = value;
                    TimeSpan interval = this.WrappedTimer.Interval;
                    this.WrappedTimer.Tick -= new EventHandler(this.Wrapped_DispatcherTimer_Tick);
                    // re-create with new priority
                    this.WrappedTimer = new DispatcherTimer(_DispatcherPriority);
                    this.WrappedTimer.Interval = interval;
                    this.WrappedTimer.Tick += new EventHandler(this.Wrapped_DispatcherTimer_Tick);
                    if (enabled)
                    {
                        this.WrappedTimer.Start();
                    }
                }
            }
        }
        #endregion Properties
    }
}
