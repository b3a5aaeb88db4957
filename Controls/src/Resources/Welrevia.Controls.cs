namespace Welrevia.Controls.Resources
{
    using System;

    /// <summary>
    ///  Provides access to localized static resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Messages
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// All members are static, so instances are never needed.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Built on first access and then cached. Concurrent first calls may each build
                // one, and the last one stored is kept. All of them read the same resources.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource name exactly. If no resource
                    // set is found under it, GetString throws MissingManifestResourceException
                    // instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welrevia.Controls.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                // The field is static, so setting this changes lookups for every caller in the
                // process. Null means each lookup uses the current thread's CurrentUICulture.
                resourceCulture = value;
            }
        }

        ///  Looks up a localized string similar to No.
        public static string BoolToStringConverter_No
        {
            get
            {
                // The key must match the resource name exactly. GetString falls back through
                // parent cultures to the neutral resources, and it returns null if the key is
                // found nowhere.
                return ResourceManager.GetString("BoolToStringConverter_No", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to Yes.
        public static string BoolToStringConverter_Yes
        {
            get
            {
                return ResourceManager.GetString("BoolToStringConverter_Yes", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to Position {0:0} is not on chromatogram, falling back to {1:0}.
        public static string Electropherogram_InvalidPosition
        {
            get
            {
                // This is a format string that expects two numeric arguments, each rounded to a
                // whole number. For example, 12.6 and 40.2 give "Position 13 ... falling back to
                // 40".
                return ResourceManager.GetString("Electropherogram_InvalidPosition", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to Right click to cancel..
        public static string Electropherogram_LeftClickPeakEnd
        {
            get
            {
                return ResourceManager.GetString("Electropherogram_LeftClickPeakEnd", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to Double left click to cancel, left click to select a start..
        public static string Electropherogram_LeftClickPeakStart
        {
            get
            {
                return ResourceManager.GetString("Electropherogram_LeftClickPeakStart", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to SetPeakStart..
        public static string Electropherogram_SetPeakStart
        {
            get
            {
                return ResourceManager.GetString("Electropherogram_SetPeakStart", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to minScale ({0:0.000}) must be smaller than maxScale ({1:0.000})..
        public static string ElectropherogramScaleCalculator_ExceptionMinScaleHigherThanMaxScale
        {
            get
            {
                // Both arguments are shown to three decimals, so 1.5 and 0.25 appear as "1.500"
                // and "0.250".
                return ResourceManager.GetString("ElectropherogramScaleCalculator_ExceptionMinScaleHigherThanMaxScale", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to The value &apos;{0}&apos; was not expected for enum &apos;{1}&apos;..
        public static string Exception_EnumValueNotExpected
        {
            get
            {
                return ResourceManager.GetString("Exception_EnumValueNotExpected", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to minValue ({0:0.000}) must be smaller than maxValue ({1:0.000})..
        public static string GelImageArgumentExceptionMinValueLargerThanMaxValue
        {
            get
            {
                return ResourceManager.GetString("GelImageArgumentExceptionMinValueLargerThanMaxValue", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to noise cutoff too high.
        public static string GelImageUtils_NoiseCutoffTooHigh
        {
            get
            {
                return ResourceManager.GetString("GelImageUtils_NoiseCutoffTooHigh", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to noise cutoff too low.
        public static string GelImageUtils_NoiseCutoffTooLow
        {
            get
            {
                return ResourceManager.GetString("GelImageUtils_NoiseCutoffTooLow", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to &apos;IsNullConverter&apos; cannot convert back..
        public static string IsNullConverter_CannotConvertBack
        {
            get
            {
                return ResourceManager.GetString("IsNullConverter_CannotConvertBack", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to true, false, or null.
        public static string NeedBoolTarget_Txt
        {
            get
            {
                return ResourceManager.GetString("NeedBoolTarget_Txt", resourceCulture);
            }
        }

        ///  Looks up a localized string similar to Failed to load {0}. Cannot find path: {1}.
        public static string ThemeManager_FailedToLoad
        {
            get
            {
                // Expects two format arguments, the item that failed to load and the path that was
                // searched.
                return ResourceManager.GetString("ThemeManager_FailedToLoad", resourceCulture);
            }
        }
    }
}
