namespace Welrevia.Controls.Resources {
    using System.ComponentModel;

    [System.Diagnostics.DebuggerNonUserCodeAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), LicenseProvider(typeof(iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w))]
    public class Labels {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Labels() {
            LicenseManager.Validate(typeof(global::Welrevia.Controls.Resources.Labels));
            BmPGJKTmnOSi4UZGSH.yvlUlhYI2iCwI8t8s6.SLV0fFIsptsZtjvFft17();
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welrevia.Controls.Resources.Labels", typeof(global::Welrevia.Controls.Resources.Labels).Assembly);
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
            set {
                resourceCulture = value;
            }
        }

        public static string Electropheorgram_InfoHeaderRepeatAbbreviation {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9380), resourceCulture);
            }
        }

        public static string Electropherogram_ThresholdOffset {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9474), resourceCulture);
            }
        }

        public static string Electropherogram_UnitBP {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9542), resourceCulture);
            }
        }

        public static string Electropherogram_UnitMinutes {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9592), resourceCulture);
            }
        }

        public static string Electropherogram_UnitNT {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9652), resourceCulture);
            }
        }

        public static string Electropherogram_UnitRFU {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9702), resourceCulture);
            }
        }

        public static string Electropherogram_UnitRFULong {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9754), resourceCulture);
            }
        }

        public static string Electropherogram_UnitRFUShort {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9814), resourceCulture);
            }
        }

        public static string Electropherogram_UnituA {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9876), resourceCulture);
            }
        }

        public static string Electropherogram_UnituALong {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9926), resourceCulture);
            }
        }

        public static string GelImageAxis_BasePairLabel {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(9984), resourceCulture);
            }
        }

        public static string GelLane_FirstLineInformation {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10040), resourceCulture);
            }
        }

        public static string Peak_NotApplicable {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10100), resourceCulture);
            }
        }

        public static string ProgressTimeSpan_AboutMinutes {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10140), resourceCulture);
            }
        }

        public static string ProgressTimeSpan_AboutOneMinute {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10202), resourceCulture);
            }
        }

        public static string ProgressTimeSpan_AboutOneSecond {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10268), resourceCulture);
            }
        }

        public static string ProgressTimeSpan_AboutSeconds {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10334), resourceCulture);
            }
        }

        public static string ProgressTimeSpan_LessThanOneMinute {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10396), resourceCulture);
            }
        }

        public static string ResultTableDataGrid_HideColumn {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10468), resourceCulture);
            }
        }

        public static string ResultTableDataGrid_RestoreColumns {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10532), resourceCulture);
            }
        }

        public static string ResultTableDataGrid_ShowAllColumns {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10604), resourceCulture);
            }
        }

        public static string ResultTableDataGrid_ShowColumn {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10676), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_1 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10740), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_10 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10794), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_11 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10850), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_12 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10906), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_2 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(10962), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_3 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11016), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_4 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11070), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_5 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11124), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_6 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11178), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_7 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11232), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_8 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11286), resourceCulture);
            }
        }

        public static string SampleRowSelector_ColId_9 {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11340), resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_A {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11394), resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_B {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11448), resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_C {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11502), resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_D {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11556), resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_E {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11610), resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_F {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11664), resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_G {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11718), resourceCulture);
            }
        }

        public static string SampleRowSelector_RowId_H {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11772), resourceCulture);
            }
        }

        public static string ProcessCompleted {
            get {
                return ResourceManager.GetString(c.VFngko406hetLXChbm.U324YUp8t(11826), resourceCulture);
            }
        }
    }
}
