/*
 * Aggregates all system settings under one named object: a user id, eight sub-settings objects and
 * an observable list of log level entries. Each setter changes its field and raises a
 * property-changed notification only when the new value differs. Validation cascades, with
 * ComplexValidation adding the results of each sub-settings object's own Validate call to this
 * object's results. GetDescriptor exposes Name as the single logical key of its descriptor.
 * NameKey is the descriptor key; the other string constants are not used inside this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.SystemSettings
{
  [Serializable]
  [LicenseProvider(typeof(SharedLicenseProvider))]
  public class Settings : ModelBase, IPersistable
  {
    /// <summary>
    /// Key under which GetDescriptor stores Name.
    /// </summary>
    public const string NameKey = "Name";
    public const string RootData = "Application data";
    public const string Troubleshooting = "Troubleshooting";
    public const string ReportDefault = "Report";
    public const string Report1 = "Report 1";
    public const string Report2 = "Report 2";
    public const string Report3 = "Report 3";
    public const string CartridgeQc = "Cartridge QC";
    public const string InstrumentQc = "Instrument QC";
    public const string Score = "SCORE";
    public const string ResultExport = "Export";
    public const string SampleInfoImport = "Sample info import";
    public const string HdaImport = ".hda files";
    public const string ReportHeader = "Header & footer";
    public const string ExperimentImport = "Result/experiment import";
    public const string ExperimentExport = "Result/experiment export";
    public const string Result = "Experiment";
    public const string NetworkFolder = "Experiment backup";

    private string userId;
    private Settings21Part11 settings21Part11;
    private SettingsDirectories settingsDirectories;
    private SettingsInstrument settingsInstrument;
    private SettingsPlateIdGeneration settingsPlateIdGeneration;
    private SettingsVisualization settingsVisualization;
    private SettingsLoggingOptions settingsLoggingOptions;
    private SettingsOrder settingsOrder;
    private SettingsProcess settingsProcess;
    private string name;
    /// <summary>
    /// Created once in the constructor and exposed without a setter, so callers change its contents
    /// but never replace the list.
    /// </summary>
    private WelreviaObservableList<LogLevelEntry> logLevelEntries;

    public Settings()
    {
      LicenseManager.Validate(GetType());
      // Starts empty, so LogLevelEntries is never null after construction.
      logLevelEntries = new WelreviaObservableList<LogLevelEntry>(new List<LogLevelEntry>());
    }

		public string UserId
		{
			get
			{
				return userId;
			}
			set
			{
				if (userId != value)
				{
          userId = value;
          OnPropertyChanged("UserId");
        }
			}
		}

		public Settings21Part11 Settings21Part11
		{
			get
			{
				return settings21Part11;
			}
			set
			{
				// Uses the != operator of the sub-settings type; unless that type overloads it,
				// assigning a different instance with identical contents still counts as a change.
				if (settings21Part11 != value)
				{
          settings21Part11 = value;
          OnPropertyChanged("Settings21Part11");
        }
			}
		}

		public SettingsDirectories SettingsDirectories
		{
			get
			{
				return settingsDirectories;
			}
			set
			{
				if (settingsDirectories != value)
				{
          settingsDirectories = value;
          OnPropertyChanged("SettingsDirectories");
        }
			}
		}

		public SettingsInstrument SettingsInstrument
		{
			get
			{
				return settingsInstrument;
			}
			set
			{
				if (settingsInstrument != value)
				{
          settingsInstrument = value;
          OnPropertyChanged("SettingsInstrument");
        }
			}
		}

		public SettingsPlateIdGeneration SettingsPlateIdGeneration
		{
			get
			{
				return settingsPlateIdGeneration;
			}
			set
			{
				if (settingsPlateIdGeneration != value)
				{
          settingsPlateIdGeneration = value;
          OnPropertyChanged("SettingsPlateIdGeneration");
        }
			}
		}

		public SettingsVisualization SettingsVisualization
		{
			get
			{
				return settingsVisualization;
			}
			set
			{
				if (settingsVisualization != value)
				{
          settingsVisualization = value;
          OnPropertyChanged("SettingsVisualization");
        }
			}
		}

		public SettingsLoggingOptions SettingsLoggingOptions
		{
			get
			{
				return settingsLoggingOptions;
			}
			set
			{
				if (settingsLoggingOptions != value)
				{
          settingsLoggingOptions = value;
          OnPropertyChanged("SettingsLoggingOptions");
        }
			}
		}

		public SettingsOrder SettingsOrder
		{
			get
			{
				return settingsOrder;
			}
			set
			{
				if (settingsOrder != value)
				{
          settingsOrder = value;
          OnPropertyChanged("SettingsOrder");
        }
			}
		}

		public SettingsProcess SettingsProcess
		{
			get
			{
				return settingsProcess;
			}
			set
			{
				if (settingsProcess != value)
				{
          settingsProcess = value;
          OnPropertyChanged("SettingsProcess");
        }
			}
		}

    public WelreviaObservableList<LogLevelEntry> LogLevelEntries
    {
      get
      {
        return logLevelEntries;
      }
    }

    public Settings DeepClone()
    {
      return (Settings)Clone();
    }

    /// <summary>
    /// Calls Validate on each of the eight sub-settings objects in turn, so all of them must be
    /// assigned first; the constructor creates none of them, and a null one throws a
    /// NullReferenceException here.
    /// </summary>
    protected override void ComplexValidation(ValidationResults results)
    {
      // Keeps the base class results before appending those of the children.
      base.ComplexValidation(results);
      results.AddAllResults(Settings21Part11.Validate());
      results.AddAllResults(SettingsDirectories.Validate());
      results.AddAllResults(SettingsInstrument.Validate());
      results.AddAllResults(SettingsPlateIdGeneration.Validate());
      results.AddAllResults(SettingsVisualization.Validate());
      results.AddAllResults(SettingsLoggingOptions.Validate());
      results.AddAllResults(SettingsOrder.Validate());
      results.AddAllResults(SettingsProcess.Validate());
    }

    /// <summary>
    /// Builds a fresh descriptor on each call with one logical key, NameKey mapped to the current
    /// Name; a null Name is passed on as a null value.
    /// </summary>
    public EntityDescriptor GetDescriptor()
    {
      EntityDescriptor entityDescriptor = new EntityDescriptor();
      DescriptorEntry descriptorEntry = new DescriptorEntry();
      descriptorEntry.DescriptorKey = NameKey;
      descriptorEntry.DescriptorValue = Name;
      entityDescriptor.LogicalKeys.Add(descriptorEntry);

      return entityDescriptor;
    }

    public string Name
    {
      get
      {
        return name;
      }
      set
      {
        // Returns early on an equal value so a no-op assignment raises no notification.
        if(name == value)
          return;

        name = value;
        OnPropertyChanged("Name");
      }
    }
  }
}
