namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// The regions of the plate definition view that hold its child views.
    /// </summary>
    public static class RegionName
    {
        public const string PLATE_DEFINITION_METHOD_TABLE = "PlateDefinitionMethodTableRegion";
        public const string PLATE_DEFINITION_SAMPLE_ROW_SELECTOR = "PlateDefinitionSampleRowSelectorRegion";
        public const string PLATE_DEFINITION_EDITOR = "PlateDefinitionEditorRegion";
    }
}
