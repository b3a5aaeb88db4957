namespace Welrevia.Constants
{
    /// <summary>
    /// The keys of the localized texts of the process preview and the number format of its values.
    /// </summary>
    public static class LocalizedStrings
    {
        public const string DEV_TIME_UNIT = "PreviewView_SeparationTimeAdjustment_AlignmentMarker";
        public const string DEV_TIME_UNIT_INTERPRETATION = "PreviewView_SeparationTimeAdjustment_DataInterpretation";
        public const string UI_Char_Decimal = "0";
    }
}
