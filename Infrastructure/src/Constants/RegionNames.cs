namespace Welrevia.Infrastructure.Constants
{
    /// <summary>
    /// The names of the regions that the views of the environments are placed in.
    /// </summary>
    public static class RegionNames
    {
        /// <summary>
        /// The region of the tool box (the list) of an environment.
        /// </summary>
        public const string EnvironmentToolBoxRegion = "EnvironmentToolBoxRegion";

        /// <summary>
        /// The region of the detail view (the editor) of an environment.
        /// </summary>
        public const string EnvironmentDetailViewRegion = "EnvironmentDetailViewRegion";

        /// <summary>
        /// The region of the tabs of the preview visualization.
        /// </summary>
        public const string PreviewVisualizationTabRegion = "PreviewVisualizationTabRegion";
    }
}
