using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using System.Text;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.ResultData.Calibration;
using Welrevia.ObjectModel.Models.ResultData.QCResultData;
using Welrevia.ObjectModel.Models.SystemSettings;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility.Collections;

namespace Welrevia.ObjectModel.Models.ResultData
{
    /// <summary>
    /// Base for calibration results and run-results.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(CalibrationResult))]
    [XmlInclude(typeof(RnaResult))]
    [XmlInclude(typeof(DnaResult))]
    [XmlInclude(typeof(QCResult))]
    public abstract class Result : ElectronicRecord
    {
        /// <summary>
        /// Key value for the database descriptors
        /// </summary>
        public const string ResultTypeKey = "ResultType";

        private ResultType resultType;
        private SettingsVisualization visualizationSettings;
        private WelreviaObservableList<RunPlate> runPlates;
        private LotInformation lotInformation;
        private double gammaValue;
        private int noiseCutoff;
        private bool backupResult;

        /// <summary>
        /// Dictionary to cache the assignment from sample plate coordinates in combination with run-profile
        /// index and repeat number to run-plates and therefore to samples. In the beginning the dictionary
        /// is null then for every run-result generation the dictionary instance is filled.
        /// In case there is any modification of the collection of run-plates the dictionary will be put back to
        /// its initial value (null) and the event connections to value entries in the dictionary are removed.
        /// </summary>
        private Dictionary<string, RunPlate> runPlateDictionary;

        /// <summary>
        /// Standard-Constructor
        /// </summary>
        protected Result()
        {
            LicenseManager.Validate(typeof(Result));

            runPlates = new WelreviaObservableList<RunPlate>(new List<RunPlate>());
            GammaValue = 1.1;
            NoiseCutoff = 0;
            backupResult = false;
        }

        /// <summary>
        /// List of RunPlates resulting out of processing of the customer kits measurement.
        /// </summary>
        public WelreviaObservableList<RunPlate> RunPlates
        {
            get => runPlates;
        }

        /// <summary>
        /// LotInformation of this result.
        /// </summary>
        public LotInformation LotInformation
        {
            get => lotInformation;
            set
            {
                if (lotInformation != value)
                {
                    lotInformation = value;
                    OnPropertyChanged("LotInformation");
                }
            }
        }

        /// <summary>
        /// Type of this result. If the result is empty the type is 'unknown'.
        /// </summary>
        public ResultType ResultType
        {
            get => resultType;
            set
            {
                if (resultType != value)
                {
                    resultType = value;
                    OnPropertyChanged("ResultType");
                }
            }
        }

        /// <summary>
        /// Gamma value used for fit algorithm of single runs
        /// </summary>
        public double GammaValue
        {
            get => gammaValue;
            set
            {
                if (gammaValue != value)
                {
                    gammaValue = value;
                    OnPropertyChanged("GammaValue");
                }
            }
        }

        /// <summary>
        /// Noise cutoff 
        /// </summary>
        public int NoiseCutoff
        {
            get => noiseCutoff;
            set
            {
                if (noiseCutoff != value)
                {
                    noiseCutoff = value;
                    OnPropertyChanged("NoiseCutoff");
                }
            }
        }

        /// <summary>
        /// Sting representation of the result type.
        /// </summary>
        [XmlIgnore]
        public string ResultTypeString
        {
            get => resultType.ToString();
        }

        /// <summary>
        /// VisualizationSettings that were assigned to this result at the time of creation.
        /// </summary>
        public SettingsVisualization VisualizationSettings
        {
            get => visualizationSettings;
            set
            {
                if (visualizationSettings != value)
                {
                    visualizationSettings = value;
                    OnPropertyChanged("VisualizationSettings");
                }
            }
        }

        /// <summary>
        /// Indicates whether the result was processed as a 'backup result', in terms of not being overwritten with
        /// a result that was just processed (for example overnight). The exact nature of the change is defined by
        /// the relative value of BackupResult between the new and the already stored result
        /// </summary>
        public bool BackupResult
        {
            get => backupResult;
            set
            {
                if (backupResult != value)
                {
                    backupResult = value;
                    OnPropertyChanged("BackupResult");
                }
            }
        }

        /// <summary>
        /// DB-Descriptor for identifying a result within the event log by result type
        /// </summary>
        /// <returns>Returns a descriptor with the result-type</returns>
        public override EntityDescriptor GetDescriptor()
        {
            EntityDescriptor ed = base.GetDescriptor();

            DescriptorEntry resultTypeDescriptor = new DescriptorEntry();
            resultTypeDescriptor.DescriptorKey = ResultTypeKey;
            resultTypeDescriptor.DescriptorValue = ResultTypeString;

            ed.LogicalKeys.Add(resultTypeDescriptor);

            return ed;
        }

        /// <summary>
        /// Event listener for whenever the collection of run plates gets changed. Used for clearing the dictionary
        /// cache in case there are any changes to the run plates collection
        /// </summary>
        private void OnRunPlatesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            runPlates.CollectionChanged -= OnRunPlatesCollectionChanged;

            // Clear the entire dictionary, because we do not know which plates were added / deleted.
            runPlateDictionary = null;
        }

        /// <summary>
        /// Returns the number of samples on all plates and rows in this result
        /// </summary>
        /// <returns></returns>
        public int CountSamples()
        {
            int count = 0;

            foreach (var runPlate in runPlates)
            {
                foreach (var runRow in runPlate.RunRows)
                {
                    count += runRow.RunSamples.Count;
                }
            }

            return count;
        }

        /// <summary>
        /// Returns the run-sample at the given position.
        /// If no sample was found null will be returned.
        /// </summary>
        /// <param name="coordinates">SampleCoordinatesInResult</param>
        /// <returns>RunSample</returns>
        public RunSample GetSample(SampleCoordinatesInResult coordinates)
        {
            RunSample sample = null;
            RunRow runRow = GetRunRow(coordinates);

            if (runRow != null)
            {
                sample = runRow.GetSampleByColumnId(coordinates.Position.Column);
            }

            return sample;
        }

        /// <summary>
        /// Return the run-plate at the given position
        /// </summary>
        /// <param name="coordinates">SampleCoordinatesInResult</param>
        /// <returns>run-plate on position</returns>
        public RunPlate GetRunPlate(SampleCoordinatesInResult coordinates)
        {
            return GetPlateFromDictionary(coordinates);
        }

        /// <summary>
        /// Returns the run-plate that matches the supplied coordinates. Returns null if no such plate exists
        /// </summary>
        /// <param name="plateId">Plate identifier</param>
        /// <param name="repeatNumber">Repeat of the run cycle</param>
        /// <param name="runProfileEntryIndex">index of the run_profile tag being worked on</param>
        /// <returns>Run plate</returns>
        public RunPlate GetRunPlate(string plateId, int repeatNumber, int runProfileEntryIndex)
        {
            SampleCoordinatesInResult coordinates = new SampleCoordinatesInResult();

            coordinates.PlateId = plateId;
            coordinates.RepeatNumber = repeatNumber;
            coordinates.RunProfileEntryIndex = runProfileEntryIndex;

            return GetRunPlate(coordinates);
        }

        /// <summary>
        /// Return the run-row on the given sample coordinates on the plate in the result.
        /// </summary>
        /// <param name="coordinates">SampleCoordinatesInResult</param>
        /// <returns>RunRow</returns>
        public RunRow GetRunRow(SampleCoordinatesInResult coordinates)
        {
            RunRow runRow = null;
            RunPlate plate = GetRunPlate(coordinates);
            if (plate != null)
            {
                runRow = plate.GetRow(coordinates.Position);
            }

            return runRow;
        }

        /// <summary>
        /// Plate identifiers are unique ONLY under the current run-profile entry and repeat number,
        /// this function calculates the key that represents this uniqueness
        /// </summary>
        private string ToPlateKey(RunPlate plate)
        {
            SampleCoordinatesInResult coordinates = new SampleCoordinatesInResult();

            coordinates.PlateId = plate.PlateId;
            coordinates.RunProfileEntryIndex = plate.RunProfileEntryIndex;
            coordinates.RepeatNumber = plate.RepeatNumber;

            return ToPlateKey(coordinates);
        }

        /// <summary>
        /// Plate identifiers are unique ONLY under the current run-profile entry and repeat number,
        /// this function calculates the key that represents this uniqueness
        /// </summary>
        private string ToPlateKey(SampleCoordinatesInResult coordinates)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(coordinates.PlateId);
            sb.Append("-");
            sb.Append(coordinates.RunProfileEntryIndex);
            sb.Append("-");
            sb.Append(coordinates.RepeatNumber);

            return sb.ToString();
        }

        /// <summary>
        /// This function is used for fast access to the run plate objects in the Plates collection of
        /// the run result.
        /// The collection itself is deep but to provide fast access dictionaries are used.
        /// </summary>
        private RunPlate GetPlateFromDictionary(SampleCoordinatesInResult coordinates)
        {
            FillPlateDictionary();
            string plateKey = ToPlateKey(coordinates);

            if (runPlateDictionary.ContainsKey(plateKey))
            {
                return runPlateDictionary[plateKey];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a list of all samples in this result plate.
        /// (For performance reasons a new list will be created.)
        /// </summary>
        /// <returns>List of Samples</returns>
        public List<RunSample> GetAllSamples()
        {
            List<RunSample> samples = new List<RunSample>();
            foreach (var runPlate in runPlates)
            {
                foreach (var runRow in runPlate.RunRows)
                {
                    samples.AddRange(runRow.RunSamples);
                }
            }

            return samples;
        }

        /// <summary>
        /// Gets a list of all samples in this result plate.
        /// (For performance reasons a new list will be created.)
        /// </summary>
        /// <returns>List of Samples</returns>
        public List<SampleCoordinatesInResult> GetAllSampleCoordinatesInResult()
        {
            List<SampleCoordinatesInResult> samplesCoordinates = new List<SampleCoordinatesInResult>();
            foreach (var runPlate in runPlates)
            {
                foreach (var runRow in runPlate.RunRows)
                {
                    foreach (var runSample in runRow.RunSamples)
                    {
                        SampleCoordinatesOnPlate sampleCoordinates = new SampleCoordinatesOnPlate();
                        sampleCoordinates.Column = runSample.ColumnId;
                        sampleCoordinates.Row = runRow.RowId;
                        SampleCoordinatesInResult sampleCoordinatesInResult = new SampleCoordinatesInResult();
                        sampleCoordinatesInResult.PlateId = runPlate.PlateId;
                        sampleCoordinatesInResult.Position = sampleCoordinates;
                        sampleCoordinatesInResult.RepeatNumber = runPlate.RepeatNumber;
                        sampleCoordinatesInResult.RunProfileEntryIndex = runPlate.RunProfileEntryIndex;
                        samplesCoordinates.Add(sampleCoordinatesInResult);
                    }
                }
            }
            return samplesCoordinates;
        }

        /// <summary>
        /// Gets a list of samples defined by their coordinates
        /// (For performance reasons a new list will be created.)
        /// </summary>
        /// <param name="coordinatesList">List of sample coordinates</param>
        /// <returns>List of Samples</returns>
        public List<RunSample> GetSampleList(List<SampleCoordinatesInResult> coordinatesList)
        {
            List<RunSample> samples = new List<RunSample>();
            foreach (var individualCoordinates in coordinatesList)
            {
                RunSample sample = GetSample(individualCoordinates);
                if (sample != null)
                {
                    samples.Add(sample);
                }
            }

            return samples;
        }

        /// <summary>
        /// The dictionary stays null until the first plate lookup.
        /// The clearing of the dictionary to null is done at the moment any information is added
        /// or deleted from RunPlates.
        /// The reason for this is to avoid the cost of rebuilding the dictionary at a time there is no need.
        ///
        /// Every plate lookup calls this function before accessing the dictionary.
        /// </summary>
        private void FillPlateDictionary()
        {
            if (runPlateDictionary == null)
            {
                // Listen to OnChange events for the RunPlates 
                runPlates.CollectionChanged += OnRunPlatesCollectionChanged;

                runPlateDictionary = new Dictionary<string, RunPlate>();
                foreach (var plate in runPlates)
                {
                    string plateKey = ToPlateKey(plate);
                    runPlateDictionary.Add(plateKey, plate);
                }
            }
        }

        /// <summary>
        /// This adds the validation of the RunPlates to the standard validation of this result.
        /// </summary>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            
            foreach (var plate in RunPlates)
            {
                results.AddAllResults(plate.Validate());
            }

            if (LotInformation != null)
            {
                results.AddAllResults(LotInformation.Validate());
            }

            if(VisualizationSettings != null)
            {
                results.AddAllResults(VisualizationSettings.Validate());
            }
        }

        /// <summary>
        /// This is a memory efficient function for creating a deep clone of a run result
        /// </summary>
        /// <returns>The result of the clone</returns>
        protected Result CloneMemoryEfficient()
        {
            //Start cloning the run result
            Result cloneRunResult = MemberwiseClone() as Result;

            // Remove any property change subscriptions on the cloned result - it should be completely detached
            // from the original result
            cloneRunResult.RemovePropertyChangedSubscription();

            cloneRunResult.VisualizationSettings = VisualizationSettings != null ? VisualizationSettings.DeepClone() : null;
            cloneRunResult.LotInformation = LotInformation != null ? LotInformation.DeepClone() : null;

            cloneRunResult.runPlates = new WelreviaObservableList<RunPlate>(new List<RunPlate>());
            foreach (RunPlate runPlate in RunPlates)
            {
                cloneRunResult.RunPlates.Add(runPlate.DeepClone());
            }

            cloneRunResult.runPlateDictionary = null;

            return cloneRunResult;
        }

        /// <summary>
        /// Return a deep clone of this run result - in memory efficient form 
        /// </summary>
        /// <returns>A deep clone of this result</returns>
        public virtual Result DeepClone()
        {
            return CloneMemoryEfficient();
        }
    }
}
