/*
 * Creates, loads, compares and prints process profiles, and supplies the process-specific pieces
 * that the generic ProfileService base class needs. NewProcessProfile is the main builder. It
 * picks a marker profile and report export type from the requested ProcessProfileType, pulls
 * sub-profiles from other services resolved through the container, fills QC limits from system
 * constants, and adds one empty run profile. Every ordinary permission check asks the session
 * controller about the Run object, but reading calibration profiles needs the separate
 * PerformCalibration permission. The virtual Pre/Post hooks and the permission methods let derived
 * services change how calibration profiles are loaded.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Unity;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData;
using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
using Microsoft.Practices.Unity.InterceptionExtension;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Profile.Resources;
using Welrevia.Utility;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.BaseClasses;
using Document=iTextSharp.text.Document;
using Font=iTextSharp.text.Font;

namespace Welrevia.Profile.Services
{
    /// <summary>
    /// Binds the generic profile service to ProcessProfile and implements IProcessProfileService;
    /// the protected overrides below are the hooks the base class calls for entity type, naming,
    /// recently-used lists and metadata keys.
    /// </summary>
    public class ProcessProfileService : ProfileService<ProcessProfile>, IProcessProfileService
    {
		/// <summary>
		/// The Unity container goes straight to the base class, which is where ResolveService and
		/// the Get...Service helpers used below are reached from.
		/// </summary>
		public ProcessProfileService( IUnityContainer container )
            : base( container )
        {
        }

        /// <summary>
        /// The Unity interception Tag attribute lets call-handler policies that match the
        /// "ServiceCall" tag run around this method when it is called through an intercepted
        /// instance.
        /// </summary>
        [Tag( "ServiceCall" )]
        public ProcessProfile NewProcessProfile( CartridgeType cartridgeType, ProcessProfileType processProfileType )
        {
            // Starts as null so that the method returns null when the ProtectedRuntime check below
            // succeeds.
            ProcessProfile profile = null;
            // When this check returns true, nothing is built and the caller gets null.
            if ( ProtectedRuntime.Check( 144 ) )
            {
            }
            else
            {

                // The profile is created before the permission check, so a caller without Create
                // permission gets an empty ProcessProfile with no name, type or sub-profiles
                // rather than null or an exception.
                profile = new ProcessProfile();

              if ( CanCreateProfile() )
                {
                    profile.Name = GetDefaultName();
                    profile.ProcessProfileType = processProfileType;
                    profile.RequiredCartridgeType = cartridgeType;
                    // Dna is only the fallback: CalibrationAnalysis does not reassign it, so a
                    // calibration profile gets the Dna report export profile.
                    ReportExportProfileType reportExportProfileType = ReportExportProfileType.Dna;
                    var analysisInstructions = new AnalysisInstructions();
                    // Every type gets a fresh analysis profile; only the marker profile differs by
                    // case.
                    analysisInstructions.AnalysisProfile = ResolveService<IAnalysisProfileService>().NewAnalysisProfile();

                    // Each case pairs a marker profile class with a report export type. For
                    // example, CartridgeRnaQC gives QCAnalysisCartridgeRna and
                    // ReportExportProfileType.QCCartridgeRna.
                    switch ( processProfileType )
                    {
                        case ProcessProfileType.Dna:
                            analysisInstructions.MarkerProfile = new AnalysisDna();
                            reportExportProfileType = ReportExportProfileType.Dna;
                            // Only the Dna type gets a binary peak definition table; all other
                            // types leave it unset.
                            profile.BinaryPeakDefinitionTable = ResolveService<IBinaryPeakDefinitionTableService>().NewBinaryPeakDefinitionTable();
                            break;
                        case ProcessProfileType.Rna:
                            analysisInstructions.MarkerProfile = new AnalysisRna();
                            reportExportProfileType = ReportExportProfileType.Rna;
                            break;
                        case ProcessProfileType.CalibrationAnalysis:
                            analysisInstructions.MarkerProfile = new CalibrationAnalysis();
                            break;
                        case ProcessProfileType.InstrumentQC:
                            analysisInstructions.MarkerProfile = new QCAnalysisInstrument();
                            reportExportProfileType = ReportExportProfileType.QCInstrument;
                            break;
                        case ProcessProfileType.CartridgeRnaQC:
                            analysisInstructions.MarkerProfile = new QCAnalysisCartridgeRna();
                            reportExportProfileType = ReportExportProfileType.QCCartridgeRna;
                            break;
                        case ProcessProfileType.CartridgeDnaQC:
                            analysisInstructions.MarkerProfile = new QCAnalysisCartridgeDna();
                            reportExportProfileType = ReportExportProfileType.QCCartridgeDna;
                            break;
                        // Any other ProcessProfileType value throws, so nothing past the switch
                        // runs with an unset marker profile.
                        default:
                            {
                                throw new WelreviaProfileServiceException( StringFormatter.Format( Messages.ProcessProfileService_InvalidQCTYpe, processProfileType ) );
                            }
                    }

                    // Runs after the switch because it tests the concrete marker type. Only the
                    // three QC marker types receive values here.
                    SetDefaultQCProfileValues( analysisInstructions.MarkerProfile );
                    // The analysis instructions are added to the profile's collection rather than
                    // assigned, so the profile ends up with this single entry if the collection
                    // starts empty.
                    profile.AnalysisInstructions.Add( analysisInstructions );
                    profile.ReportExportProfile = ResolveService<IReportExportProfileService>().NewReportExportProfile( reportExportProfileType );
                    // Each new profile starts with exactly one default run profile.
                    profile.RunProfiles.Add( new RunProfile() );
                }
            }

            // Returns null, an empty profile or a fully built one, depending on which of the two
            // checks above stopped it.
            return profile;
        }

        [Tag( "ServiceCall" )]
        public ProcessProfile GetCalibrationProfileByName( string name, bool checkSignature )
        {
            // If PreGetCalibrationProfileByName returns false, this empty profile is returned and
            // nothing is loaded or checked.
            var profile = new ProcessProfile();
            if ( PreGetCalibrationProfileByName() )
            {
                // Calibration profiles are guarded by the PerformCalibration permission rather
                // than the Run permissions used by the Can...Profile methods.
                if ( !CanReadCalibrationProcessProfile() )
                    throw new WelreviaProfileServiceException( StringFormatter.Format( Messages.ProfileService_InvalidReadRights, Messages.ProfileService_CalibrationProfileService ) );
                
                // Reads from the CalibrationProcessProfile store, not the ProcessProfile store,
                // and forwards checkSignature to the persistence service unchanged.
                profile = (ProcessProfile)GetPersistenceService().Load( EntityType.CalibrationProcessProfile, name, checkSignature );
                // The hook's return value is not used, so a derived class can act after loading
                // but cannot cancel the result.
                PostGetCalibrationProfileByName();
            }

            return profile;
        }

        public override void CreatePrintLayout( ProcessProfile entity, string status )
        {
            // A null entity produces no output and no exception.
            if ( entity == null ) return;
            // The output file name is derived from the profile name through GetProfileFileName.
            var layout = new PrintLayout.ProfilePrintLayout( GetProfileFileName( entity.Name ) );
            layout.CreateProcessProfilePrintLayout( entity, status );
            // Called after the content has been written, so the document is completed only once
            // the whole layout exists.
            layout.FinalizeDocument();
        }

        protected override EntityType GetEntityType()
        {
            return EntityType.ProcessProfile;
        }

        protected override string GetEntityName()
        {
            return Messages.ProfileService_ProcessProfile;
        }

        public override bool IsEqualToPersistentVersion( ProcessProfile objectToCompare )
        {
            // A profile that has never been saved under this name counts as different, so no load
            // is tried.
            if ( !GetPersistenceService().IsFileExists( EntityType.ProcessProfile, objectToCompare.Name ) )
                return false;

            // Loads the stored copy by the same name, passing false as the second argument.
            ProcessProfile profile = LoadProfile( objectToCompare.Name, false );

            // The comparison is a deep one on content, not on reference identity.
            return profile.DeepEquals( objectToCompare );
        }

        protected override List<string> GetLastRecentlyUsedProfiles()
        {
            return GetUserLruService().GetRecentlyUsedProcessProfiles();
        }

        protected override void SaveLastRecentlyUsedProfile( string profile )
        {
            GetUserLruService().SetLastUsedProcessProfile( profile );
        }

        /// <summary>
        /// This key override and the four below each return the ProtectedRuntime string for its own
        /// index; the base class uses them as its metadata keys.
        /// </summary>
        protected override string GetNameKey()
        {
            return ProtectedRuntime.GetString( 2320 );
        }

        protected override string GetIvdKey()
        {
            return ProtectedRuntime.GetString( 2332 );
        }

        protected override string GetModificationDateKey()
        {
            return ProtectedRuntime.GetString( 2342 );
        }

        protected override string GetRalsatraKey()
        {
            return ProtectedRuntime.GetString( 2370 );
        }

        protected override string GetCreationDateKey()
        {
            return ProtectedRuntime.GetString( 2386 );
        }

        protected override void AddDefaultProfileEntry( List<ProfileLoadInformation> profileLoadInformationList )
        {
            var profileLoadInfo = new ProfileLoadInformation();
            profileLoadInfo.Name = GetDefaultName();
            // Inserting at index 0 puts the default-name entry ahead of every loaded entry in the
            // list.
            profileLoadInformationList.Insert( 0, profileLoadInfo );
        }

        public override string GetDefaultName()
        {
            return Messages.ProfileService_DefaultProcessProfileName;
        }

        /// <summary>
        /// All six Can...Profile checks ask about PermissionObject.Run and differ only in the
        /// GrantType: Create, Read, Update, Delete, Execute or Write.
        /// </summary>
        public override bool CanCreateProfile()
        {
            return GetSessionController().HasCrudePermission( PermissionObject.Run, GrantType.Create );
        }

        public override bool CanReadProfile()
        {
            return GetSessionController().HasCrudePermission( PermissionObject.Run, GrantType.Read );
        }

        public override bool CanUpdateProfile()
        {
            return GetSessionController().HasCrudePermission( PermissionObject.Run, GrantType.Update );
        }

        public override bool CanDeleteProfile()
        {
            return GetSessionController().HasCrudePermission( PermissionObject.Run, GrantType.Delete );
        }

        public override bool CanExecuteProfile()
        {
            return GetSessionController().HasCrudePermission( PermissionObject.Run, GrantType.Execute );
        }

        public override bool CanWriteProfile()
        {
            return GetSessionController().HasCrudePermission( PermissionObject.Run, GrantType.Write );
        }

        /// <summary>
        /// Virtual so that a derived service can change the permission rule
        /// GetCalibrationProfileByName uses.
        /// </summary>
        protected virtual bool CanReadCalibrationProcessProfile()
        {
            return GetSessionController().HasBinaryPermission( PermissionObject.PerformCalibration );
        }

        /// <summary>
        /// Replaces every criterion it touches with a new Criterion object, so limits already on
        /// the marker are overwritten and not merged.
        /// </summary>
        protected virtual void SetDefaultQCProfileValues( MarkerProfile markerProfile )
        {
            // When this check is true, the marker profile is left without QC defaults.
            if ( ProtectedRuntime.Check( 148 ) ) return;
            // The type tests run in order and at most one branch fires. Dna, Rna and
            // CalibrationAnalysis markers match none of them and stay unchanged.
            if ( markerProfile is QCAnalysisInstrument )
            {
                var analysis = markerProfile as QCAnalysisInstrument;
                analysis.RawCountCriterion = new Criterion<int>();
                analysis.RawCountCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileRawCountLimitLow;
                analysis.RawCountCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileRawCountLimitHigh;
                analysis.SaturationCriterion = new Criterion<double>();
                analysis.SaturationCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileSaturationLimitLow;
                analysis.SaturationCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileSaturationLimitHigh;
                analysis.SignalToNoiseRatioCriterion = new Criterion<double>();
                analysis.SignalToNoiseRatioCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileSignalToNoiseRatioLimitLow;
                analysis.SignalToNoiseRatioCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileSignalToNoiseRatioLimitHigh;
                analysis.SignalHeightCriterion = new Criterion<double>();
                analysis.SignalHeightCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileSignalHeightLimitLow;
                analysis.SignalHeightCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileSignalHeightLimitHigh;
                analysis.CartridgeDependentCurrentCriterion = new Criterion<long>();
                analysis.CartridgeDependentCurrentCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileCChannelLimitLow;
                analysis.CartridgeDependentCurrentCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileCChannelLimitHigh;
                // The instrument QC marker gets five criteria (raw count, saturation,
                // signal-to-noise, signal height, cartridge-dependent current) plus a measurement
                // time. Convert.ToInt32 throws if the test-time constant does not fit an int.
                analysis.MeasurementTime = System.Convert.ToInt32(GetSettingsService().GetSystemConstants().DefaultQCProfileCChannelTestTime);
            }
            else if ( markerProfile is QCAnalysisCartridgeDna )
            {
                // Cartridge DNA QC uses the same shared constants as the instrument branch but
                // only three criteria: raw count, signal height and cartridge-dependent current.
                var analysis = markerProfile as QCAnalysisCartridgeDna;
                analysis.RawCountCriterion = new Criterion<int>();
                analysis.RawCountCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileRawCountLimitLow;
                analysis.RawCountCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileRawCountLimitHigh;
                analysis.SignalHeightCriterion = new Criterion<double>();
                analysis.SignalHeightCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileSignalHeightLimitLow;
                analysis.SignalHeightCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileSignalHeightLimitHigh;
                analysis.CartridgeDependentCurrentCriterion = new Criterion<long>();
                analysis.CartridgeDependentCurrentCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileCChannelLimitLow;
                analysis.CartridgeDependentCurrentCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileCChannelLimitHigh;
                analysis.MeasurementTime = System.Convert.ToInt32(GetSettingsService().GetSystemConstants().DefaultQCProfileCChannelTestTime);
            }
            else if ( markerProfile is QCAnalysisCartridgeRna )
            {
                // Cartridge RNA QC sets the same three criteria as cartridge DNA, then adds the
                // 28S/18S ratio limit below.
                var analysis = markerProfile as QCAnalysisCartridgeRna;
                analysis.RawCountCriterion = new Criterion<int>();
                analysis.RawCountCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileRawCountLimitLow;
                analysis.RawCountCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileRawCountLimitHigh;
                analysis.SignalHeightCriterion = new Criterion<double>();
                analysis.SignalHeightCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileSignalHeightLimitLow;
                analysis.SignalHeightCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileSignalHeightLimitHigh;
                analysis.CartridgeDependentCurrentCriterion = new Criterion<long>();
                analysis.CartridgeDependentCurrentCriterion.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileCChannelLimitLow;
                analysis.CartridgeDependentCurrentCriterion.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfileCChannelLimitHigh;
                analysis.MeasurementTime = System.Convert.ToInt32(GetSettingsService().GetSystemConstants().DefaultQCProfileCChannelTestTime);
                // The 28S/18S ratio criterion exists only for cartridge RNA QC and uses its own
                // pair of system constants.
                analysis.Ratio28S18SLimit = new Criterion<double>();
                analysis.Ratio28S18SLimit.LowerLimit = GetSettingsService().GetSystemConstants().DefaultQCProfile28S18SRatioLimitLow;
                analysis.Ratio28S18SLimit.UpperLimit = GetSettingsService().GetSystemConstants().DefaultQCProfile28S18SRatioLimitHigh;
            }
        }

        /// <summary>
        /// Allows derived classes to specify additional operations to perform prior to retrieving
        /// the specified calibration profile.
        /// </summary>
        /// <returns>
        /// True if the derived class would like to continue with this operation; False otherwise.
        /// </returns>
        protected virtual bool PreGetCalibrationProfileByName()
        {
            // The default lets every calibration load proceed.
            return true;
        }

        /// <summary>
        /// Allows derived classes to specify additional operations to perform after retrieving
        /// the specified calibration profile.
        /// </summary>
        /// <returns>
        /// True if the derived class would like to continue with this operation; False otherwise.
        /// </returns>
        protected virtual bool PostGetCalibrationProfileByName()
        {
            // The default does nothing after loading; GetCalibrationProfileByName ignores this
            // result.
            return true;
        }
    }
}
