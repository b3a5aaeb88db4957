namespace Welrevia.ObjectModel.Utilities
{
    using System;
    using System.Collections.Generic;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// A command of the instrument firmware, with its parameters.
    /// </summary>
    [Serializable]
    public class FirmwareCommand : ModelBase
    {
        private string command;
        private string comment;
        private int paramCount;
        private readonly WelreviaObservableList<FirmwareCommandData> firmwareCommandDataList;

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareCommand"/> class.
        /// </summary>
        public FirmwareCommand()
        {
            this.firmwareCommandDataList = new WelreviaObservableList<FirmwareCommandData>(new List<FirmwareCommandData>());
        }

        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        public string Command
        {
            get { return this.command; }

            set
            {
                if (this.command != value)
                {
                    this.command = value;
                    this.OnPropertyChanged("Command");
                }
            }
        }

        /// <summary>
        /// Gets or sets the help text.
        /// </summary>
        public string Comment
        {
            get { return this.comment; }

            set
            {
                if (this.comment != value)
                {
                    this.comment = value;
                    this.OnPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of parameters.
        /// </summary>
        public int ParamCount
        {
            get { return this.paramCount; }

            set
            {
                if (this.paramCount != value)
                {
                    this.paramCount = value;
                    this.OnPropertyChanged("ParamCount");
                }
            }
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        public WelreviaObservableList<FirmwareCommandData> FirmwareCommandDataList
        {
            get { return this.firmwareCommandDataList; }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="FirmwareCommand"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public FirmwareCommand DeepClone()
        {
            return (FirmwareCommand)this.Clone();
        }
    }
}
