namespace Welrevia.Infrastructure.Mvvm
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Holds a piece of data that several view models share, and tells them when it is replaced.
    /// </summary>
    /// <typeparam name="T">The type of the data.</typeparam>
    public class WelreviaContext<T> : INotifyPropertyChanged
    {
        #region Fields

        private T data;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaContext{T}"/> class without data.
        /// </summary>
        public WelreviaContext()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaContext{T}"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public WelreviaContext(T data)
        {
            this.data = data;
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Occurs when the data has been replaced.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occurs when the data has been replaced, with the old and the new data.
        /// </summary>
        public event EventHandler<WelreviaPropertyChangedEventArgs> AfterPropertyChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        public T Data
        {
            get { return this.data; }
            set
            {
                if (!object.Equals(value, this.data))
                {
                    T oldData = this.data;
                    this.data = value;

                    PropertyChangedEventHandler handler = this.PropertyChanged;
                    if (handler != null)
                    {
                        handler(this, new PropertyChangedEventArgs("Data"));
                    }

                    EventHandler<WelreviaPropertyChangedEventArgs> afterHandler = this.AfterPropertyChanged;
                    if (afterHandler != null)
                    {
                        afterHandler(this, new WelreviaPropertyChangedEventArgs("Data", oldData, value));
                    }
                }
            }
        }

        #endregion Properties
    }
}
