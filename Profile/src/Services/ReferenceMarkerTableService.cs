using System;
using System.Collections.Generic;
using System.Linq;
using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.Analysis;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.InterfaceObjects;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Profile.PrintLayout;
using Welrevia.Profile.Resources;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Logging;

namespace Welrevia.Profile.Services
{
    /// <summary>
    /// Reference marker table service that handles filtering and loading.
    /// </summary>
    public class ReferenceMarkerTableService : ProfileService<ReferenceMarkerTable>, IReferenceMarkerTableService
    {
        /// <summary>
        /// Instantiates a new <see cref="ReferenceMarkerTableService"/> object.
        /// </summary>
        /// <param name="container">The unity container for service resolution.</param>
        public ReferenceMarkerTableService(IUnityContainer container)
            : base(container)
        {

        }

        /// <summary>
        /// Loads the filtered reference marker table list from persistence.
        /// </summary>
        /// <param name="methodName">The relevant reference marker table method name.</param>
        /// <param name="referenceMarkerTable">The reference marker table associate with the acquired profile.</param>
        /// <returns>List of loaded reference marker table profiles.</returns>
        [Tag("ServiceCall")]
        public virtual ProfileList LoadReferenceMarkerTableList(string methodName, ReferenceMarkerTable referenceMarkerTable)
        {
            var entityFilter = GetReferenceMarkerTableFilter(methodName);
            return LoadProfileList(entityFilter, referenceMarkerTable);
        }

        /// <summary>
        /// Gets the reference marker table list associated with the given data.
        /// </summary>
        /// <param name="methodName">The reference marker table method name.</param>
        /// <param name="cartridgeTypeName">The cartridge type name.</param>
        /// <param name="cartridgeId">The cartridge identifier.</param>
        /// <param name="referenceMarkerTableType">The run mode identifier for the acquisition run type.</param>
        /// <param name="alignmentMarkerName">The alignment marker name.</param>
        /// <param name="sampleRunDate">The date and time of the run.</param>
        /// <returns>List of found reference marker tables.</returns>
        [Tag("ServiceCall")]
        public virtual ProfileList GetReferenceMarkerList(string methodName, string cartridgeTypeName, string cartridgeId, RunMode referenceMarkerTableType, string alignmentMarkerName, DateTime sampleRunDate, ReferenceMarkerTable referenceMarkerTable)
        {
            List<ProfileLoadInformation> loadInformation = LoadSortedRefereneceMarkerTables(methodName, cartridgeTypeName, cartridgeId, referenceMarkerTableType, alignmentMarkerName, sampleRunDate);
            return GetProfileListWithSelectedProfile(referenceMarkerTable, loadInformation);
        }

        /// <summary>
        /// Gets the reference marker table list associated with the given data.
        /// </summary>
        /// <param name="methodName">The reference marker table method name.</param>
        /// <param name="cartridgeTypeName">The cartridge type name.</param>
        /// <param name="cartridgeId">The cartridge identifier.</param>
        /// <param name="referenceMarkerTableType">The run mode identifier for the acquisition run type.</param>
        /// <param name="alignmentMarkerName">The alignment marker name.</param>
        /// <param name="sampleRunDate">The date and time of the run.</param>
        /// <returns>List of found reference marker tables.</returns>
        [Tag("ServiceCall")]
        public virtual List<ProfileLoadInformation> GetReferenceMarkerList(string methodName, string cartridgeTypeName, string cartridgeId, RunMode referenceMarkerTableType, string alignmentMarkerName, DateTime sampleRunDate)
        {
            return GetReferenceMarkerList(methodName, cartridgeTypeName, cartridgeId, referenceMarkerTableType, alignmentMarkerName, sampleRunDate, null).Profiles;
        }

        /// <summary>
        /// Gets the reference marker table list associated with the given data.
        /// </summary>
        /// <param name="methodName">The reference marker table method name.</param>
        /// <param name="cartridgeTypeName">The cartridge type name.</param>
        /// <param name="cartridgeId">The cartridge identifier.</param>
        /// <param name="referenceMarkerTableType">The run mode identifier for the acquisition run type.</param>
        /// <param name="alignmentMarkerName">The alignment marker name.</param>
        /// <param name="oldestSampleDate">The date and time of the oldest sample's run.</param>
        /// <param name="latestSampleDate">The date and time of the youngest sample's run.</param>
        /// <returns>List of found reference marker tables.</returns>
        [Tag("ServiceCall")]
        public virtual List<ProfileLoadInformation> GetReferenceMarkerList(string methodName, string cartridgeTypeName, string cartridgeId, RunMode referenceMarkerTableType, string alignmentMarkerName, DateTime oldestSampleDate, DateTime latestSampleDate)
        {
            return GetReferenceMarkerList(methodName, cartridgeTypeName, cartridgeId, referenceMarkerTableType, alignmentMarkerName, oldestSampleDate, latestSampleDate, null).Profiles;
        }

        /// <summary>
        /// Gets the reference marker table list associated with the given data.
        /// </summary>
        /// <param name="methodName">The reference marker table method name.</param>
        /// <param name="cartridgeTypeName">The cartridge type name.</param>
        /// <param name="cartridgeId">The cartridge identifier.</param>
        /// <param name="referenceMarkerTableType">The run mode identifier for the acquisition run type.</param>
        /// <param name="alignmentMarkerName">The alignment marker name.</param>
        /// <param name="oldestSampleDate">The date and time of the oldest sample's run.</param>
        /// <param name="latestSampleDate">The date and time of the youngest sample's run.</param>
        /// <returns>List of found reference marker tables.</returns>
        [Tag("ServiceCall")]
        public virtual ProfileList GetReferenceMarkerList(string methodName, string cartridgeTypeName, string cartridgeId, RunMode referenceMarkerTableType, string alignmentMarkerName, DateTime oldestSampleDate, DateTime latestSampleDate, ReferenceMarkerTable referenceMarkerTable)
        {
            List<ProfileLoadInformation> loadInformation = LoadSortedRefereneceMarkerTables(methodName, cartridgeTypeName, cartridgeId, referenceMarkerTableType, alignmentMarkerName, oldestSampleDate, latestSampleDate, referenceMarkerTable);
            return GetProfileListWithSelectedProfile(referenceMarkerTable, loadInformation);
        }

        /// <summary>
        /// Gets the list of reference marker tables associated with the given data.
        /// </summary>
        /// <param name="methodName">The relevant reference marker table method name.</param>
        /// <param name="cartridgeTypeName">The cartridge type name for the reference marker table to match.</param>
        /// <param name="cartridgeId">The cartridge identifier for the reference marker tables to match.</param>
        /// <param name="referenceMarkerTableType">The reference marker table type of the reference marker tables to match.</param>
        /// <param name="alignmentMarkerName">The alignment marker name of the reference marker tables to match.</param>
        /// <param name="sampleRunDate">The date of the associated sample samples run.</param>
        /// <returns>The list of sorted reference marker tables to use.</returns>
        protected virtual List<ProfileLoadInformation> LoadSortedRefereneceMarkerTables(string methodName, string cartridgeTypeName, string cartridgeId, RunMode referenceMarkerTableType, string alignmentMarkerName, DateTime sampleRunDate)
        {
            List<ProfileLoadInformation> matchingMarkerTables = new List<ProfileLoadInformation>();
            SortedDictionary<DateTime, List<ProfileLoadInformation>> greenMarkerTables = new SortedDictionary<DateTime, List<ProfileLoadInformation>>(new DateTimeReverseSort());
            SortedDictionary<DateTime, List<ProfileLoadInformation>> yellowMarkerTables = new SortedDictionary<DateTime, List<ProfileLoadInformation>>(new DateTimeReverseSort());
            SortedDictionary<DateTime, List<ProfileLoadInformation>> redMarkerTables = new SortedDictionary<DateTime, List<ProfileLoadInformation>>(new DateTimeReverseSort());

            List<EntityDescriptor> filter = GetFilterForRedReferenceMarkerTable(methodName, cartridgeTypeName, referenceMarkerTableType, alignmentMarkerName);
            Dictionary<string, EntityDescriptor> descriptors = GetPersistenceService().LoadDescriptors(GetEntityType(), filter);

            int validDays;
            if (referenceMarkerTableType == RunMode.Dna)
            {
                validDays = GetSettingsService().GetSystemConstants().DnaValidMarkerTime;
            }
            else
            {
                validDays = GetSettingsService().GetSystemConstants().RnaValidMarkerTime;
            }

            foreach (EntityDescriptor descriptor in descriptors.Values)
            {
                ProfileLoadInformation loadInformation = new ProfileLoadInformation();

                try
                {
                    loadInformation = ParseDictionaryEntries(descriptor);
                    if (loadInformation.Ivd == false
                        && CanUseNonIvdProfiles() == false)
                    {
                        continue;
                    }
                }
                catch (WelreviaParseException)
                {
                    GetLogger().Log(LogLevel.Error, LogCategory.FaultTolerant, Messages.ProfileService_InvalidDescriptor);
                    continue;
                }
                catch (WelreviaException)
                {
                    GetLogger().Log(LogLevel.Error, LogCategory.FaultTolerant, Messages.ProfileService_InvalidDescriptor);
                    continue;
                }

                string cartridgeIdValue = GetDescriptorValue(descriptor, var_270220235295486636.var_321224285891247024(31827));
                string markerTableTimestampValue = GetDescriptorValue(descriptor, var_270220235295486636.var_321224285891247024(3984));
                DateTime markerTableDateTime = DateTime.MinValue;
                try
                {
                    markerTableDateTime = ElectronicRecord.ParseDescriptorDateTime(markerTableTimestampValue);
                }
                catch (WelreviaParseException)
                {
                    continue;
                }

                DateTime laterDateTime;
                DateTime earlierDateTime;
                if (markerTableDateTime > sampleRunDate)
                {
                    laterDateTime = markerTableDateTime.Date;
                    earlierDateTime = sampleRunDate.Date;
                }
                else
                {
                    laterDateTime = sampleRunDate.Date;
                    earlierDateTime = markerTableDateTime.Date;
                }

                if (cartridgeIdValue == cartridgeId)
                {
                    if (earlierDateTime.AddDays(validDays).Date >= laterDateTime.Date)
                    {
                        if (greenMarkerTables.ContainsKey(markerTableDateTime))
                        {
                            greenMarkerTables[markerTableDateTime].Add(loadInformation);
                        }
                        else
                        {
                            List<ProfileLoadInformation> newProfileSetForDate = new List<ProfileLoadInformation>();
                            newProfileSetForDate.Add(loadInformation);
                            greenMarkerTables.Add(markerTableDateTime, newProfileSetForDate);
                        }
                    }
                    else
                    {
                        if (yellowMarkerTables.ContainsKey(markerTableDateTime))
                        {
                            yellowMarkerTables[markerTableDateTime].Add(loadInformation);
                        }
                        else
                        {
                            List<ProfileLoadInformation> newProfileSetForDate = new List<ProfileLoadInformation>();
                            newProfileSetForDate.Add(loadInformation);
                            yellowMarkerTables.Add(markerTableDateTime, newProfileSetForDate);
                        }
                    }
                }
                else
                {
                    if (redMarkerTables.ContainsKey(markerTableDateTime))
                    {
                        redMarkerTables[markerTableDateTime].Add(loadInformation);
                    }
                    else
                    {
                        List<ProfileLoadInformation> newProfileSetForDate = new List<ProfileLoadInformation>();
                        newProfileSetForDate.Add(loadInformation);
                        redMarkerTables.Add(markerTableDateTime, newProfileSetForDate);
                    }
                }
            }

            foreach (List<ProfileLoadInformation> markerTablesOnTheSameDate in greenMarkerTables.Values)
            {
                matchingMarkerTables.AddRange(markerTablesOnTheSameDate);
            }

            if (CanUseYellowReferenceMarker())
            {
                foreach (List<ProfileLoadInformation> markerTablesOnTheSameDate in yellowMarkerTables.Values)
                {
                    matchingMarkerTables.AddRange(markerTablesOnTheSameDate);
                }
            }

            if (CanUseRedReferenceMarker())
            {
                foreach (List<ProfileLoadInformation> markerTablesOnTheSameDate in redMarkerTables.Values)
                {
                    matchingMarkerTables.AddRange(markerTablesOnTheSameDate);
                }
            }

            return matchingMarkerTables;
        }

        /// <summary>
        /// Gets the list of reference marker tables associated with the given data.
        /// </summary>
        /// <param name="methodName">The relevant reference marker table method name.</param>
        /// <param name="cartridgeTypeName">The cartridge type name for the reference marker table to match.</param>
        /// <param name="cartridgeId">The cartridge identifier for the reference marker tables to match.</param>
        /// <param name="referenceMarkerTableType">The reference marker table type of the reference marker tables to match.</param>
        /// <param name="alignmentMarkerName">The alignment marker name of the reference marker tables to match.</param>
        /// <param name="oldestSampleDate">The date of the oldest associated sample samples run.</param>
        /// <param name="latestSampleDate">The date of the youngest associated sample samples run.</param>
        /// <param name="referenceMarkerTable">The selected reference marker table to avoid loading multiple times.</param>
        /// <returns>The list of sorted reference marker tables to use.</returns>
        protected virtual List<ProfileLoadInformation> LoadSortedRefereneceMarkerTables(string methodName, string cartridgeTypeName, string cartridgeId, RunMode referenceMarkerTableType, string alignmentMarkerName, DateTime oldestSampleDate, DateTime latestSampleDate, ReferenceMarkerTable referenceMarkerTable)
        {
            List<ProfileLoadInformation> matchingMarkerTables = new List<ProfileLoadInformation>();
            SortedDictionary<DateTime, List<ProfileLoadInformation>> greenMarkerTables = new SortedDictionary<DateTime, List<ProfileLoadInformation>>(new DateTimeReverseSort());
            SortedDictionary<DateTime, List<ProfileLoadInformation>> yellowMarkerTables = new SortedDictionary<DateTime, List<ProfileLoadInformation>>(new DateTimeReverseSort());
            SortedDictionary<DateTime, List<ProfileLoadInformation>> redMarkerTables = new SortedDictionary<DateTime, List<ProfileLoadInformation>>(new DateTimeReverseSort());

            List<EntityDescriptor> filter = GetFilterForRedReferenceMarkerTable(methodName, cartridgeTypeName, referenceMarkerTableType, alignmentMarkerName);
            Dictionary<string, EntityDescriptor> descriptors = GetPersistenceService().LoadDescriptors(GetEntityType(), filter);

            int validDays;
            if (referenceMarkerTableType == RunMode.Dna)
            {
                validDays = GetSettingsService().GetSystemConstants().DnaValidMarkerTime;
            }
            else
            {
                validDays = GetSettingsService().GetSystemConstants().RnaValidMarkerTime;
            }

            foreach (EntityDescriptor descriptor in descriptors.Values)
            {
                ProfileLoadInformation loadInformation = new ProfileLoadInformation();

                try
                {
                    loadInformation = ParseDictionaryEntries(descriptor);
                    if (loadInformation.Ivd == false
                        && CanUseNonIvdProfiles() == false)
                    {
                        continue;
                    }
                }
                catch (WelreviaParseException)
                {
                    GetLogger().Log(LogLevel.Error, LogCategory.FaultTolerant, Messages.ProfileService_InvalidDescriptor);
                    continue;
                }
                catch (WelreviaException)
                {
                    GetLogger().Log(LogLevel.Error, LogCategory.FaultTolerant, Messages.ProfileService_InvalidDescriptor);
                    continue;
                }

                string cartridgeIdValue = GetDescriptorValue(descriptor, var_270220235295486636.var_321224285891247024(31836));
                string markerTableTimestampValue = GetDescriptorValue(descriptor, var_270220235295486636.var_321224285891247024(3240));
                DateTime markerTableDateTime = DateTime.MinValue;
                try
                {
                    markerTableDateTime = ElectronicRecord.ParseDescriptorDateTime(markerTableTimestampValue);
                }
                catch (WelreviaParseException)
                {
                    continue;
                }

                if (cartridgeIdValue == cartridgeId)
                {
                    if (oldestSampleDate.Date.AddDays(validDays) >= markerTableDateTime.Date)
                    {
                        if (markerTableDateTime.Date.AddDays(validDays) >= latestSampleDate.Date)
                        {
                            if (greenMarkerTables.ContainsKey(markerTableDateTime))
                            {
                                greenMarkerTables[markerTableDateTime].Add(loadInformation);
                            }
                            else
                            {
                                List<ProfileLoadInformation> newProfileSetForDate = new List<ProfileLoadInformation>();
                                newProfileSetForDate.Add(loadInformation);
                                greenMarkerTables.Add(markerTableDateTime, newProfileSetForDate);
                            }
                        }
                        else
                        {
                            if (yellowMarkerTables.ContainsKey(markerTableDateTime))
                            {
                                yellowMarkerTables[markerTableDateTime].Add(loadInformation);
                            }
                            else
                            {
                                List<ProfileLoadInformation> newProfileSetForDate = new List<ProfileLoadInformation>();
                                newProfileSetForDate.Add(loadInformation);
                                yellowMarkerTables.Add(markerTableDateTime, newProfileSetForDate);
                            }
                        }
                    }
                    else
                    {
                        if (yellowMarkerTables.ContainsKey(markerTableDateTime))
                        {
                            yellowMarkerTables[markerTableDateTime].Add(loadInformation);
                        }
                        else
                        {
                            List<ProfileLoadInformation> newProfileSetForDate = new List<ProfileLoadInformation>();
                            newProfileSetForDate.Add(loadInformation);
                            yellowMarkerTables.Add(markerTableDateTime, newProfileSetForDate);
                        }
                    }
                }
                else
                {
                    if (redMarkerTables.ContainsKey(markerTableDateTime))
                    {
                        redMarkerTables[markerTableDateTime].Add(loadInformation);
                    }
                    else
                    {
                        List<ProfileLoadInformation> newProfileSetForDate = new List<ProfileLoadInformation>();
                        newProfileSetForDate.Add(loadInformation);
                        redMarkerTables.Add(markerTableDateTime, newProfileSetForDate);
                    }
                }
            }

            foreach (List<ProfileLoadInformation> markerTablesOnTheSameDate in greenMarkerTables.Values)
            {
                matchingMarkerTables.AddRange(markerTablesOnTheSameDate);
            }

            if (CanUseYellowReferenceMarker())
            {
                foreach (List<ProfileLoadInformation> markerTablesOnTheSameDate in yellowMarkerTables.Values)
                {
                    matchingMarkerTables.AddRange(markerTablesOnTheSameDate);
                }
            }

            if (CanUseRedReferenceMarker())
            {
                foreach (List<ProfileLoadInformation> markerTablesOnTheSameDate in redMarkerTables.Values)
                {
                    matchingMarkerTables.AddRange(markerTablesOnTheSameDate);
                }
            }

            return matchingMarkerTables;
        }

        /// <summary>
        /// Gets a reference marker table list associated with the given data.
        /// </summary>
        /// <param name="entityDescriptor">The entity descriptor to use to get the proper reference marker table list.</param>
        /// <param name="referenceMarkerTable">The reference marker table associated with this profile.</param>
        /// <returns>List of found reference marker tables.</returns>
        [Tag("ServiceCall")]
        public virtual ProfileList GetReferenceMarkerList(EntityDescriptor entityDescriptor, ReferenceMarkerTable referenceMarkerTable)
        {
            string cartridgeTypeName = string.Empty;
            string cartridgeId = string.Empty;
            string alignmentMarkerName = string.Empty;
            string markerSelfIdentifier = string.Empty;
            string markerSelfEndDate = string.Empty;
            string markerSelfStartDate = string.Empty;
            DateTime youngestMarkerTime = DateTime.MinValue;
            DateTime oldestMarkerTime = DateTime.MinValue;

            cartridgeTypeName = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(31847));
            cartridgeId = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(31859));
            alignmentMarkerName = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(31888));
            markerSelfEndDate = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(31911));
            markerSelfStartDate = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(31941));
            if ((string.IsNullOrEmpty(cartridgeTypeName) == true)
                || (string.IsNullOrEmpty(cartridgeId) == true))
            {
                return GetProfileListWithSelectedProfile(referenceMarkerTable, new List<ProfileLoadInformation>());
            }

            try
            {
                youngestMarkerTime = ElectronicRecord.ParseDescriptorDateTime(markerSelfEndDate);
            }
            catch (WelreviaParseException)
            {
                GetLogger().Log(LogLevel.Warning, LogCategory.FaultTolerant, LogMessages.ReferenceMarkerTableService_InvalidYoungestDateTime, markerSelfEndDate);
                return GetProfileListWithSelectedProfile(referenceMarkerTable, new List<ProfileLoadInformation>());
            }

            try
            {
                oldestMarkerTime = ElectronicRecord.ParseDescriptorDateTime(markerSelfStartDate);
            }
            catch (WelreviaParseException)
            {
                GetLogger().Log(LogLevel.Warning, LogCategory.FaultTolerant, LogMessages.ReferenceMarkerTableService_InvalidOldestDateTime, markerSelfStartDate);
                return GetProfileListWithSelectedProfile(referenceMarkerTable, new List<ProfileLoadInformation>());
            }

            if (entityDescriptor.DoesContainEntry(var_270220235295486636.var_321224285891247024(31953)))
            {
                markerSelfIdentifier = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(31985));
            }
            else
            {
                return GetReferenceMarkerList(null, cartridgeTypeName, cartridgeId, GetSessionController().GetCurrentRunMode(), alignmentMarkerName, oldestMarkerTime, youngestMarkerTime, referenceMarkerTable);
            }

            if (string.IsNullOrEmpty(markerSelfIdentifier))
            {
                return GetProfileListWithSelectedProfile(referenceMarkerTable, new List<ProfileLoadInformation>());
            }

            return GetReferenceMarkerList(markerSelfIdentifier, cartridgeTypeName, cartridgeId, GetSessionController().GetCurrentRunMode(), alignmentMarkerName, oldestMarkerTime, youngestMarkerTime, referenceMarkerTable);
        }

        /// <summary>
        /// Gets the compatibility of the given reference marker table.
        /// </summary>
        /// <param name="entityDescriptor">The entity descriptor to value the color from.</param>
        /// <param name="referenceMarkerTable">The reference marker table associated with the profile.</param>
        /// <returns>The color of the reference marker table based on its age.</returns>
        [Tag("ServiceCall")]
        public virtual MarkerCompatibility GetColor(EntityDescriptor entityDescriptor, ReferenceMarkerTable referenceMarkerTable)
        {
            string proteinChipReaderId = string.Empty;
            string cartridgeId = string.Empty;
            string cartridgeTypeName = string.Empty;
            string cartridgeChecksum = string.Empty;
            string markerSelfEndDate = string.Empty;
            string markerSelfStartDate = string.Empty;
            DateTime youngestMarkerTableDateTime = DateTime.MinValue;
            DateTime oldestMarkerTableDateTime = DateTime.MinValue;

            proteinChipReaderId = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(31993));
            cartridgeId = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(32017));
            cartridgeChecksum = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(32055));
            cartridgeTypeName = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(32089));
            markerSelfEndDate = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(32115));
            markerSelfStartDate = GetDescriptorValue(entityDescriptor, var_270220235295486636.var_321224285891247024(32149));

            try
            {
                youngestMarkerTableDateTime = ElectronicRecord.ParseDescriptorDateTime(markerSelfEndDate);
            }
            catch (WelreviaParseException)
            {
                GetLogger().Log(LogLevel.Warning, LogCategory.FaultTolerant, LogMessages.ReferenceMarkerTableService_InvalidYoungestDateTime, markerSelfEndDate);
            }

            try
            {
                oldestMarkerTableDateTime = ElectronicRecord.ParseDescriptorDateTime(markerSelfStartDate);
            }
            catch (WelreviaParseException)
            {
                GetLogger().Log(LogLevel.Warning, LogCategory.FaultTolerant, LogMessages.ReferenceMarkerTableService_InvalidOldestDateTime, markerSelfStartDate);
            }

            try
            {
                return ResolveService<IMarkerCompatibilityCheckService>().CheckMarkerCompatibility(cartridgeTypeName, cartridgeChecksum, proteinChipReaderId, cartridgeId, oldestMarkerTableDateTime, youngestMarkerTableDateTime, referenceMarkerTable);
            }
            catch (WelreviaMarkerCompatibilityCheckServiceException)
            {
                GetLogger().Log(LogLevel.Information, LogCategory.FaultTolerant, LogMessages.ReferenceMarkerTableService_MarkerCompatibilityFailed);
                return MarkerCompatibility.RedCheckFailed;
            }
        }

        /// <summary>
        /// Checks if the current user may create a reference marker table.
        /// </summary>
        /// <returns>True if the current user may create reference marker tables.</returns>
        [Tag("ServiceCall")]
        public bool HasCreatePermission()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.ReferenceMarkerTableProfile, GrantType.Create);
        }

        /// <summary>
        /// The create print layout method for the reference marker table.
        /// </summary>
        /// <param name="entity">The profile object to print.</param>
        /// <param name="status">The status of the reference marker table to print.</param>
        public override void CreatePrintLayout(ReferenceMarkerTable entity, string status)
        {
            if (entity == null)
            {
                return;
            }

            ProfilePrintLayout printLayout = new ProfilePrintLayout(GetProfileFileName(entity.Name));
            printLayout.CreateReferenceMarkerPrintLayout(entity, status);
            printLayout.FinalizeDocument();
        }

        /// <summary>
        /// Gets the service service entity type.
        /// </summary>
        /// <returns>The service entity type.</returns>
        protected override EntityType GetEntityType()
        {
            return EntityType.ReferenceMarkerTable;
        }

        /// <summary>
        /// Gets the service entity name.
        /// </summary>
        /// <returns>The entity name.</returns>
        protected override string GetEntityName()
        {
            return Messages.ProfileService_ReferenceMarkerTable;
        }

        /// <summary>
        /// Determines if the given reference marker table equals the persistent version.
        /// </summary>
        /// <param name="objectToCompare">The reference marker table to compare the persistent version to.</param>
        /// <returns>Whether the given reference marker table equals the persistent version.</returns>
        public override bool IsEqualToPersistentVersion(ReferenceMarkerTable objectToCompare)
        {
            if (!GetPersistenceService().IsFileExists(EntityType.ReferenceMarkerTable, objectToCompare.Name))
            {
                return false;
            }

            ReferenceMarkerTable persistentObject = LoadProfile(objectToCompare.Name, false);

            return persistentObject.DeepEquals(objectToCompare);
        }

        /// <summary>
        /// Gets named profiles from the persistent storage based on the given filter.
        /// </summary>
        /// <param name="filter">The filters to use during the load of named objects.</param>
        public override List<ProfileLoadInformation> GetNamesByFilter(List<EntityDescriptor> filter)
        {
            DescriptorEntry runModeDescriptorEntry = new DescriptorEntry();
            runModeDescriptorEntry.DescriptorKey = var_270220235295486636.var_321224285891247024(32215);
            runModeDescriptorEntry.DescriptorValue = GetSessionController().GetCurrentRunMode().ToString();

            if (filter.Count > 0)
            {
                foreach (EntityDescriptor entityDescriptor in filter)
                {
                    entityDescriptor.LogicalKeys.Add(runModeDescriptorEntry);
                }
            }
            else
            {
                EntityDescriptor runModeEntityDescriptor = new EntityDescriptor();
                runModeEntityDescriptor.LogicalKeys.Add(runModeDescriptorEntry);
                filter.Add(runModeEntityDescriptor);
            }

            return base.GetNamesByFilter(filter);
        }

        /// <summary>
        /// Gets the name_key to use.
        /// </summary>
        /// <returns>The name_key.</returns>
        protected override string GetNameKey()
        {
            return var_270220235295486636.var_321224285891247024(32267);
        }

        /// <summary>
        /// Gets the ivd_key to use.
        /// </summary>
        /// <returns>The ivd_key.</returns>
        protected override string GetIvdKey()
        {
            return var_270220235295486636.var_321224285891247024(32283);
        }

        /// <summary>
        /// Gets the mod_date_key to use.
        /// </summary>
        /// <returns>The mod_date_key.</returns>
        protected override string GetModificationDateKey()
        {
            return var_270220235295486636.var_321224285891247024(32301);
        }

        /// <summary>
        /// Gets the ralsatra_key to use.
        /// </summary>
        /// <returns>The ralsatra_key.</returns>
        protected override string GetRalsatraKey()
        {
            return var_270220235295486636.var_321224285891247024(32363);
        }

        /// <summary>
        /// Gets the creation_date_key to use.
        /// </summary>
        /// <returns>The creation_date_key.</returns>
        protected override string GetCreationDateKey()
        {
            return var_270220235295486636.var_321224285891247024(32407);
        }

        /// <summary>
        /// Gets the system default name for a newly created reference marker table.
        /// </summary>
        /// <returns>The system default name for a newly created reference marker table.</returns>
        public override string GetDefaultName()
        {
            return Messages.ProfileService_DefaultReferenceMarkerTable;
        }

        /// <summary>
        /// Determines whether the current logged in user is authorized to create reference marker table profiles.
        /// </summary>
        /// <returns>Always false, reference marker table profiles are not created here.</returns>
        public override bool CanCreateProfile()
        {
            return false;
        }

        /// <summary>
        /// Determines whether the current logged in user is authorized to read reference marker table profiles.
        /// </summary>
        /// <returns>True if the current user is authorized.</returns>
        public override bool CanReadProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.ReferenceMarkerTableProfile, GrantType.Read);
        }

        /// <summary>
        /// Determines whether the current logged in user is authorized to update reference marker table profiles.
        /// </summary>
        /// <returns>True if the current user is authorized.</returns>
        public override bool CanUpdateProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.ReferenceMarkerTableProfile, GrantType.Update);
        }

        /// <summary>
        /// Determines whether the current logged in user is authorized to delete reference marker table profiles.
        /// </summary>
        /// <returns>True if the current user is authorized.</returns>
        public override bool CanDeleteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.ReferenceMarkerTableProfile, GrantType.Delete);
        }

        /// <summary>
        /// Determines whether the current logged in user is authorized to execute reference marker table profiles.
        /// </summary>
        /// <returns>True if the current user is authorized.</returns>
        public override bool CanExecuteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.ReferenceMarkerTableProfile, GrantType.Execute);
        }

        /// <summary>
        /// Determines whether the current logged in user is authorized to write reference marker table profiles.
        /// </summary>
        /// <returns>True if the current user is authorized.</returns>
        public override bool CanWriteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.ReferenceMarkerTableProfile, GrantType.Write);
        }

        /// <summary>
        /// Gets the variable filter for reference marker tables.
        /// </summary>
        /// <param name="methodName">The name of the method the gathered marker tables should be associated with.</param>
        /// <returns>Prepared filter for reference marker table acquisition.</returns>
        protected virtual List<EntityDescriptor> GetReferenceMarkerTableFilter(string methodName)
        {
            EntityDescriptor filter = new EntityDescriptor();

            if (string.IsNullOrEmpty(methodName) == false)
            {
                DescriptorEntry methodNameEntry = new DescriptorEntry();
                methodNameEntry.DescriptorKey = var_270220235295486636.var_321224285891247024(32449);
                methodNameEntry.DescriptorValue = methodName;
                filter.LogicalKeys.Add(methodNameEntry);
            }

            List<EntityDescriptor> resultFilter = new List<EntityDescriptor>();
            if (filter.LogicalKeys.Count > 0)
            {
                resultFilter.Add(filter);
            }

            return resultFilter;
        }

        /// <summary>
        /// Gets the filter for a red reference marker table load.
        /// </summary>
        /// <param name="methodName">The name of the method the gathered marker tables should be associated with.</param>
        /// <param name="cartridgeTypeName">The cartridge type name for the reference marker table to match.</param>
        /// <param name="referenceMarkerTableType">The reference marker table type of the reference marker tables to match.</param>
        /// <param name="alignmentMarkerName">The alignment marker name of the reference marker tables to match.</param>
        /// <returns>The filter for red reference marker table load.</returns>
        protected virtual List<EntityDescriptor> GetFilterForRedReferenceMarkerTable(string methodName, string cartridgeTypeName, RunMode referenceMarkerTableType, string alignmentMarkerName)
        {
            List<EntityDescriptor> resultFilter = new List<EntityDescriptor>();
            EntityDescriptor filter = new EntityDescriptor();
            DescriptorEntry filterEntry = new DescriptorEntry();
            filterEntry.DescriptorKey = var_270220235295486636.var_321224285891247024(32473);
            filterEntry.DescriptorValue = methodName;
            filter.LogicalKeys.Add(filterEntry);

            filterEntry = new DescriptorEntry();
            filterEntry.DescriptorKey = var_270220235295486636.var_321224285891247024(32515);
            filterEntry.DescriptorValue = cartridgeTypeName;
            filter.LogicalKeys.Add(filterEntry);

            if (string.IsNullOrEmpty(alignmentMarkerName) == false)
            {
                filterEntry = new DescriptorEntry();
                filterEntry.DescriptorKey = var_270220235295486636.var_321224285891247024(32539);
                filterEntry.DescriptorValue = alignmentMarkerName;
                filter.LogicalKeys.Add(filterEntry);
            }

            filterEntry = new DescriptorEntry();
            filterEntry.DescriptorKey = var_270220235295486636.var_321224285891247024(32571);
            filterEntry.DescriptorValue = referenceMarkerTableType.ToString();
            filter.LogicalKeys.Add(filterEntry);

            resultFilter.Add(filter);

            return resultFilter;
        }

        /// <summary>
        /// Gets the value of the given descriptor key for the given entity descriptor.
        /// </summary>
        /// <param name="entityDescriptor">The entity descriptor containing the values.</param>
        /// <param name="descriptorKey">The descriptor key to use.</param>
        /// <returns>The descriptor key's value.</returns>
        protected virtual string GetDescriptorValue(EntityDescriptor entityDescriptor, string descriptorKey)
        {
            if (entityDescriptor.DoesContainEntry(descriptorKey))
            {
                return entityDescriptor.GetDescriptorEntry(descriptorKey).DescriptorValue;
            }

            return null;
        }

        /// <summary>
        /// Gets if the user has binary permission for red marker tables.
        /// </summary>
        /// <returns>True if the user has binary permission for red marker tables.</returns>
        protected virtual bool CanUseRedReferenceMarker()
        {
            return GetSessionController().HasBinaryPermission(PermissionObject.UseRedReferenceMarkerTable);
        }

        /// <summary>
        /// Gets if the user has binary permission for yellow marker tables.
        /// </summary>
        /// <returns>True if the user has binary permission for yellow marker tables.</returns>
        protected virtual bool CanUseYellowReferenceMarker()
        {
            return GetSessionController().HasBinaryPermission(PermissionObject.UseYellowReferenceMarkerTable);
        }

        /// <summary>
        /// Internal class for reverse sorting date times.
        /// </summary>
        private class DateTimeReverseSort : IComparer<DateTime>
        {
            /// <summary>
            /// Compares two DateTime values.
            /// </summary>
            /// <param name="x">The first DateTime to compare.</param>
            /// <param name="y">The second DateTime to compare.</param>
            /// <returns>The comparison result.</returns>
            public int Compare(DateTime x, DateTime y)
            {
                return y.CompareTo(x);
            }
        }
    }
}
