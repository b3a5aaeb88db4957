namespace Welrevia.ObjectModel.Utilities.TestExceptions
{
    /// <summary>
    /// Whether automated test execution drives the program; the views that send commands themselves stay idle then.
    /// </summary>
    public sealed class TestExecutionModule
    {
        private static readonly TestExecutionModule instance = new TestExecutionModule();

        private TestExecutionModule()
        {
        }

        /// <summary>
        /// Gets the module of the program.
        /// </summary>
        public static TestExecutionModule Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether test execution is enabled.
        /// </summary>
        public bool IsTestExecutionEnabled { get; set; }
    }
}
