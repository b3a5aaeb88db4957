namespace Welrevia.ProcessUI.PlateDefinition
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the run profile entry editor: the method, the repeats and the sample injection time of an entry.
    /// </summary>
    public partial class RunProfileEntryEditorView : WelreviaViewBase, IRunProfileEntryEditorView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunProfileEntryEditorView"/> class.
        /// </summary>
        public RunProfileEntryEditorView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}
