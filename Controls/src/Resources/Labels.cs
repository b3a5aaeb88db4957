/*
 * Exposes the controls' localized label text as static read-only properties. Each property looks
 * up one fixed key through a single ResourceManager, which is bound to the Labels resources
 * embedded in this assembly and created on first use. Every lookup passes the shared Culture
 * value, so setting Culture once changes the language of all later reads. If Culture is left null,
 * the resource manager uses the calling thread's current UI culture at the moment of each lookup.
 * The license check runs only when an instance is constructed; reading the static labels never
 * triggers it.
 */
namespace Welrevia.Controls.Resources {
    using System.ComponentModel;

    /// <summary>
    /// LicenseProvider names the provider that LicenseManager.Validate consults when the
    /// constructor runs. It has no effect on the static properties, which need no instance.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), LicenseProvider(typeof(Controls_License))]
    public class Labels {

        /// <summary>
        /// Cached manager. It stays null until ResourceManager is first read, then keeps returning
        /// the same instance for the rest of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Culture handed to every GetString call. Its default is null, which makes the resource
        /// manager resolve text against CurrentUICulture each time a label is read.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Labels() {
            // Asks LicenseManager to grant a license for this type through the provider named on
            // the class. If none can be granted, Validate throws LicenseException and construction
            // fails.
            LicenseManager.Validate(typeof(global::Welrevia.Controls.Resources.Labels));
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on the first read rather than eagerly. Two threads that
                // arrive together may each build one; the later assignment replaces the earlier,
                // and both callers still receive a working manager.
                if ((resourceMan == null)) {
                    // The base name must equal the namespace-qualified name of the embedded Labels
                    // resource, and culture-specific satellite resources are located relative to
                    // this same assembly. A mismatch does not fail here; it surfaces as
                    // MissingManifestResourceException on the first GetString call.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welrevia.Controls.Resources.Labels", typeof(global::Welrevia.Controls.Resources.Labels).Assembly);
                    // Building into a local first means the shared field only ever receives a
                    // fully constructed manager.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // Because the field is static, a new value applies to every label read afterwards, on
            // all threads. It does not change the thread's CurrentUICulture.
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each label property performs a fresh lookup on every access, so the text follows later
        /// Culture changes. The key string must match the resource entry name character for
        /// character. GetString returns null when no entry with that name exists in the culture
        /// fallback chain.
        /// </summary>
        public static string Electropheorgram_InfoHeaderRepeatAbbreviation {
            get {
                return ResourceManager.GetString("Electropheorgram_InfoHeaderRepeatAbbreviation", resourceCulture);
            }
        }

        public static string Electropherogram_RfuValueLabel {
            get {
                return ResourceManager.GetString("Electropherogram_RfuValueLabel", resourceCulture);
            }
        }

        /// <summary>
        /// This is a separate key from the plain RfuValueLabel, so the two texts are stored and
        /// translated independently.
        /// </summary>
        public static string Electropherogram_RfuValueLabelWithDesignator {
            get {
                return ResourceManager.GetString("Electropherogram_RfuValueLabelWithDesignator", resourceCulture);
            }
        }

        public static string Electropherogram_ThresholdOffset {
            get {
                return ResourceManager.GetString("Electropherogram_ThresholdOffset", resourceCulture);
            }
        }

        /// <summary>
        /// Each unit label through Electropherogram_UnituALong has its own key. Short and long
        /// forms can therefore differ per culture without any change to code.
        /// </summary>
        public static string Electropherogram_UnitBP {
            get {
                return ResourceManager.GetString("Electropherogram_UnitBP", resourceCulture);
            }
        }

        public static string Electropherogram_UnitMinutes {
            get {
                return ResourceManager.GetString("Electropherogram_UnitMinutes", resourceCulture);
            }
        }

        public static string Electropherogram_UnitNT {
            get {
                return ResourceManager.GetString("Electropherogram_UnitNT", resourceCulture);
            }
        }

        public static string Electropherogram_UnitRFU {
            get {
                return ResourceManager.GetString("Electropherogram_UnitRFU", resourceCulture);
            }
        }

        public static string Electropherogram_UnitRFULong {
            get {
                return ResourceManager.GetString("Electropherogram_UnitRFULong", resourceCulture);
            }
        }

        public static string Electropherogram_UnitRFUShort {
            get {
                return ResourceManager.GetString("Electropherogram_UnitRFUShort", resourceCulture);
            }
        }

        public static string Electropherogram_UnituA {
            get {
                return ResourceManager.GetString("Electropherogram_UnituA", resourceCulture);
            }
        }

        public static string Electropherogram_UnituALong {
            get {
                return ResourceManager.GetString("Electropherogram_UnituALong", resourceCulture);
            }
        }

        /// <summary>
        /// Like every property here, it returns the stored text unchanged and does no formatting of
        /// its own.
        /// </summary>
        public static string GelImageAxis_BasePairLabel {
            get {
                return ResourceManager.GetString("GelImageAxis_BasePairLabel", resourceCulture);
            }
        }

        public static string GelLane_FirstLineInformation {
            get {
                return ResourceManager.GetString("GelLane_FirstLineInformation", resourceCulture);
            }
        }

        public static string Peak_NotApplicable {
            get {
                return ResourceManager.GetString("Peak_NotApplicable", resourceCulture);
            }
        }

        /// <summary>
        /// The ProgressTimeSpan entries are five independent keys. These properties only return
        /// stored text, so choosing which phrase fits a given duration happens outside this class.
        /// </summary>
        public static string ProgressTimeSpan_AboutMinutes {
            get {
                return ResourceManager.GetString("ProgressTimeSpan_AboutMinutes", resourceCulture);
            }
        }

        public static string ProgressTimeSpan_AboutOneMinute {
            get {
                return ResourceManager.GetString("ProgressTimeSpan_AboutOneMinute", resourceCulture);
            }
        }

        public static string ProgressTimeSpan_AboutOneSecond {
            get {
                return ResourceManager.GetString("ProgressTimeSpan_AboutOneSecond", resourceCulture);
            }
        }

        public static string ProgressTimeSpan_AboutSeconds {
            get {
                return ResourceManager.GetString("ProgressTimeSpan_AboutSeconds", resourceCulture);
            }
        }

        public static string ProgressTimeSpan_LessThanOneMinute {
            get {
                return ResourceManager.GetString("ProgressTimeSpan_LessThanOneMinute", resourceCulture);
            }
        }

        /// <summary>
        /// The ResultTableDataGrid menu labels come from four separate keys and follow the current
        /// Culture like every other entry.
        /// </summary>
        public static string ResultTableDataGrid_HideColumn {
            get {
                return ResourceManager.GetString("ResultTableDataGrid_HideColumn", resourceCulture);
            }
        }

        public static string ResultTableDataGrid_RestoreColumns {
            get {
                return ResourceManager.GetString("ResultTableDataGrid_RestoreColumns", resourceCulture);
            }
        }

        public static string ResultTableDataGrid_ShowAllColumns {
            get {
                return ResourceManager.GetString("ResultTableDataGrid_ShowAllColumns", resourceCulture);
            }
        }

        public static string ResultTableDataGrid_ShowColumn {
            get {
                return ResourceManager.GetString("ResultTableDataGrid_ShowColumn", resourceCulture);
            }
        }

        /// <summary>
        /// Column properties appear in key order 1, 10, 11, 12, then 2 through 9, so their order
        /// here says nothing about display order. There are twelve column keys, followed by eight
        /// row keys A to H.
        /// </summary>
        public static string SampleRowSelector_ColId_1 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_1", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_10 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_10", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_11 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_11", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_12 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_12", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_2 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_2", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_3 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_3", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_4 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_4", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_5 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_5", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_6 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_6", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_7 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_7", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_8 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_8", resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_9 {
            get {
                return ResourceManager.GetString("SampleRowSelector_ColId_9", resourceCulture);
            }
        }

        /// <summary>
        /// Row keys run from A through H. Each one is looked up independently, so a missing letter
        /// yields null for that row only.
        /// </summary>
        public static string SampleRowSelector_RowId_A {
            get {
                return ResourceManager.GetString("SampleRowSelector_RowId_A", resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_B {
            get {
                return ResourceManager.GetString("SampleRowSelector_RowId_B", resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_C {
            get {
                return ResourceManager.GetString("SampleRowSelector_RowId_C", resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_D {
            get {
                return ResourceManager.GetString("SampleRowSelector_RowId_D", resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_E {
            get {
                return ResourceManager.GetString("SampleRowSelector_RowId_E", resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_F {
            get {
                return ResourceManager.GetString("SampleRowSelector_RowId_F", resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_G {
            get {
                return ResourceManager.GetString("SampleRowSelector_RowId_G", resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_H {
            get {
                return ResourceManager.GetString("SampleRowSelector_RowId_H", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike the other keys, this one has no control-name prefix. It is still resolved the
        /// same way, through the shared manager and the Culture value.
        /// </summary>
        public static string ProcessCompleted {
            get {
                return ResourceManager.GetString("ProcessCompleted", resourceCulture);
            }
        }
    }
}
