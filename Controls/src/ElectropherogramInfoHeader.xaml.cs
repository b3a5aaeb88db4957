namespace Welrevia.Controls
{
    using System.ComponentModel;

    using Welrevia.Utility.Internationalization;
    using Welrevia.Controls.Resources;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// Displays the electropherogram information.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public partial class ElectropherogramInfoHeader
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramInfoHeader"/> class.
        /// </summary>
        public ElectropherogramInfoHeader()
        {
            LicenseManager.Validate(typeof(ElectropherogramInfoHeader));
            InitializeComponent();
        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Sample identifier to be displayed on the chromatogram header;
        /// </summary>
        public static readonly DependencyProperty SampleIdentifierProperty = DependencyProperty.Register(
            "SampleIdentifier",
            typeof(string),
            typeof(ElectropherogramInfoHeader),
            new PropertyMetadata());

        /// <summary>
        /// Gets or sets the SampleIdentifier property.
        /// </summary>
        public string SampleIdentifier
        {
            get { return (string)GetValue(SampleIdentifierProperty); }
            set { SetValue(SampleIdentifierProperty, value); }
        }

        /// <summary>
        /// Identifies the PlateInfo dependency property.
        /// </summary>
        public static readonly DependencyProperty PlateInfoProperty = DependencyProperty.Register(
            "PlateInfo",
            typeof(string),
            typeof(ElectropherogramInfoHeader),
            new PropertyMetadata());

        /// <summary>
        /// Gets or sets the PlateInfo property.
        /// </summary>
        public string PlateInfo
        {
            get { return (string)GetValue(PlateInfoProperty); }
            set { SetValue(PlateInfoProperty, value); }
        }

        /// <summary>
        /// Identifies the SampleInfo dependency property.
        /// </summary>
        public static readonly DependencyProperty SampleInfoProperty = DependencyProperty.Register(
            "SampleInfo",
            typeof(string),
            typeof(ElectropherogramInfoHeader),
            new PropertyMetadata());

        /// <summary>
        /// Gets or sets the SampleInfo property.
        /// </summary>
        public string SampleInfo
        {
            get { return (string)GetValue(SampleInfoProperty); }
            set { SetValue(SampleInfoProperty, value); }
        }

        /// <summary>
        /// Identifies the RepeatInfo dependency property.
        /// </summary>
        public static readonly DependencyProperty RepeatInfoProperty = DependencyProperty.Register(
            "RepeatInfo",
            typeof(string),
            typeof(ElectropherogramInfoHeader),
            new PropertyMetadata(new PropertyChangedCallback(OnRepeatInfoChanged)));

        /// <summary>
        /// Gets or sets the RepeatInfo property.
        /// </summary>
        public string RepeatInfo
        {
            get { return (string)GetValue(RepeatInfoProperty); }
            set { SetValue(RepeatInfoProperty, value); }
        }

        /// <summary>
        /// Handles changes to the RepeatInfo property.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event args</param>
        private static void OnRepeatInfoChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramInfoHeader electropherogramInfoHeader = sender as ElectropherogramInfoHeader;
            if (electropherogramInfoHeader != null)
            {
                electropherogramInfoHeader.RepeatInfoText = StringFormatter.Format(Labels.Electropheorgram_InfoHeaderRepeatAbbreviation, electropherogramInfoHeader.RepeatInfo);
            }
        }

        /// <summary>
        /// Identifies the RepeatInfoText dependency property.
        /// </summary>
        public static readonly DependencyProperty RepeatInfoTextProperty = DependencyProperty.Register(
            "RepeatInfoText",
            typeof(string),
            typeof(ElectropherogramInfoHeader),
            new PropertyMetadata());

        /// <summary>
        /// Gets or sets the RepeatInfoText property.
        /// </summary>
        public string RepeatInfoText
        {
            get { return (string)GetValue(RepeatInfoTextProperty); }
            set { SetValue(RepeatInfoTextProperty, value); }
        }

        /// <summary>
        /// Identifies the MethodInfo dependency property.
        /// </summary>
        public static readonly DependencyProperty MethodInfoProperty = DependencyProperty.Register(
            "MethodInfo",
            typeof(string),
            typeof(ElectropherogramInfoHeader),
            new PropertyMetadata());

        /// <summary>
        /// Gets or sets the MethodInfo property.
        /// </summary>
        public string MethodInfo
        {
            get { return (string)GetValue(MethodInfoProperty); }
            set { SetValue(MethodInfoProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowHandCursor dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowHandCursorProperty = DependencyProperty.Register(
            "ShowHandCursor",
            typeof(bool),
            typeof(ElectropherogramInfoHeader),
            new PropertyMetadata(false, new PropertyChangedCallback(OnShowHandCursorChanged)));

        /// <summary>
        /// Gets or sets the ShowHandCursor property.
        /// </summary>
        public bool ShowHandCursor
        {
            get { return (bool)GetValue(ShowHandCursorProperty); }
            set { SetValue(ShowHandCursorProperty, value); }
        }

        /// <summary>
        /// Handles changes to the ShowHandCursor property.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event args</param>
        private static void OnShowHandCursorChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramInfoHeader electropherogramInfoHeader = sender as ElectropherogramInfoHeader;
            if (electropherogramInfoHeader != null)
            {
                if ((bool)args.NewValue)
                {
                    electropherogramInfoHeader.Cursor = Cursors.Hand;
                }
                else
                {
                    electropherogramInfoHeader.Cursor = null;
                }
            }
        }

        #endregion
    }
}
