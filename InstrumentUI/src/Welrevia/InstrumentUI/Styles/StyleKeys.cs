namespace Welrevia.InstrumentUI.Styles
{
    /// <summary>
    /// The keys of the resources that the instrument views look up in code.
    /// </summary>
    public static class StyleKeys
    {
        /// <summary>
        /// The brush of the grid lines of the overviews (the border colour of the well plate map).
        /// </summary>
        public const string FiguresToProducts_WellPlateMapBorderColor = "FiguresToProducts_WellPlateMapBorderColor";
    }
}
