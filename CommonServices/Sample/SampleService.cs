namespace Welrevia.CommonServices.Sample
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Unity;
    using Welrevia.CommonServices.Resources;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Interfaces.Sample;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.OrderData;
    using Welrevia.ObjectModel.Models.OrderData.ExternalObjects;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Persistence;

    /// <summary>
    /// The samples of an order: a new physical plate of eight rows of twelve samples with a generated plate id,
    /// the checks of a plate id, and the import of the samples' information from a sample information XML file.
    /// </summary>
    public class SampleService : ISampleService
    {
        private readonly IUnityContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleService"/> class.
        /// </summary>
        /// <param name="container">The container that holds the settings, persistence and hardware services.</param>
        public SampleService(IUnityContainer container)
        {
            this.container = container;
        }

        private ISystemSettingsService SystemSettings
        {
            get { return this.container.Resolve<ISystemSettingsService>(); }
        }

        /// <summary>
        /// Creates a plate of eight rows of twelve samples, each with an empty sample information, and a generated
        /// plate id.
        /// </summary>
        /// <returns>The plate.</returns>
        public PhysicalPlate CreatePhysicalPlate()
        {
            PhysicalPlate plate = new PhysicalPlate { PlateId = this.CreatePlateId() };
            foreach (RowId rowId in Enum.GetValues(typeof(RowId)))
            {
                PhysicalRow row = new PhysicalRow { RowId = rowId };
                foreach (ColumnId columnId in Enum.GetValues(typeof(ColumnId)))
                {
                    row.PhysicalSamples.Add(new PhysicalSample { RowId = rowId, ColumnId = columnId, SampleInfo = new SampleInfo() });
                }

                plate.PhysicalRows.Add(row);
            }

            return plate;
        }

        /// <summary>
        /// Creates a plate id as the plate id settings say, in the form their preview in the settings editor shows:
        /// the cartridge id, the date, and a time stamp or the next value of the plate id counter; empty when plate
        /// ids are not generated.
        /// </summary>
        /// <returns>The plate id.</returns>
        public string CreatePlateId()
        {
            SettingsPlateIdGeneration settings = this.SystemSettings.GetSettings().SettingsPlateIdGeneration;
            if (settings == null || !settings.AutomaticallyPlateIdGeneration)
            {
                return string.Empty;
            }

            DateTime now = DateTime.Now;
            List<string> parts = new List<string>();
            if (settings.UseCartridgeId && this.container.IsRegistered<IHardwareStatusController>())
            {
                Cartridge cartridge = this.container.Resolve<IHardwareStatusController>().GetCartridgeInformation();
                if (cartridge != null && !string.IsNullOrEmpty(cartridge.CartridgeId))
                {
                    parts.Add(cartridge.CartridgeId);
                }
            }

            if (settings.UseDate)
            {
                parts.Add(now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }

            if (settings.PlateIdUniquenessAddon == PlateIdUniquenessAddon.Counter)
            {
                int counter = this.SystemSettings.GetPlateIdCounter();
                this.SystemSettings.SetPlateIdCounter(counter + 1);
                parts.Add(counter.ToString(CultureInfo.InvariantCulture).PadLeft(this.SystemSettings.GetSystemConstants().PlateIdCounterLength, '0'));
            }
            else
            {
                parts.Add(now.ToString("HH-mm-ss", CultureInfo.InvariantCulture));
            }

            return string.Join("_", parts.ToArray());
        }

        /// <summary>
        /// Creates the plate id of a cartridge calibration.
        /// </summary>
        /// <returns>The plate id.</returns>
        public string CreatePlateIdForCalibration()
        {
            return "Calibration_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Checks a plate id: its format, and that no result has it already.
        /// </summary>
        /// <param name="plateId">The plate id.</param>
        /// <returns>The errors found.</returns>
        public List<string> CheckPlateId(string plateId)
        {
            List<string> errors = this.CheckPlateIdFormat(plateId);
            IPersistenceService persistence = this.container.Resolve<IPersistenceService>();
            if (errors.Count == 0 && (persistence.IsFileExists(EntityType.DnaResult, plateId) || persistence.IsFileExists(EntityType.RnaResult, plateId)))
            {
                errors.Add(StringFormatter.Format(Messages.SampleService_PlateIdExists, plateId));
            }

            return errors;
        }

        /// <summary>
        /// Checks the format of a plate id: not empty, not too long, and usable as a file name.
        /// </summary>
        /// <param name="plateId">The plate id.</param>
        /// <returns>The errors found.</returns>
        public List<string> CheckPlateIdFormat(string plateId)
        {
            List<string> errors = new List<string>();
            if (string.IsNullOrEmpty(plateId))
            {
                errors.Add(Messages.SampleService_PlateIdEmpty);
                return errors;
            }

            int maxLength = this.SystemSettings.GetSystemConstants().MaxLengthOfPlateId;
            if (plateId.Length > maxLength)
            {
                errors.Add(StringFormatter.Format(Messages.SampleService_PlateIdTooLong, maxLength));
            }

            ValidationResults results = new ValidationResults();
            new PhysicalPlate { PlateId = plateId }.CheckPlateIdForInvalidCharacters(results);
            errors.AddRange(results.Select(result => result.Message));
            return errors;
        }

        /// <summary>
        /// Reads a sample information XML file (a plate of rows of sample information, see <see cref="InfoPlate"/>)
        /// and gives the plate's samples their information texts, marker flags and size marker names, and the plate
        /// the file's plate id. A file that carries a signature must be intact, unless signature errors are ignored.
        /// </summary>
        /// <param name="file">The file name.</param>
        /// <param name="directory">The folder of the file.</param>
        /// <param name="plate">The plate the file is for.</param>
        /// <param name="ignoreSignatureErrors">True to read a file whose signature does not match.</param>
        /// <returns>The plate.</returns>
        public PhysicalPlate ImportSampleInfoXml(string file, string directory, PhysicalPlate plate, bool ignoreSignatureErrors)
        {
            string path = Path.Combine(directory, file);
            if (!File.Exists(path))
            {
                throw new WelreviaFileNotFoundException(StringFormatter.Format(Messages.PersistenceService_FileNotFound, path));
            }

            FileIntegrityInfo integrity = this.container.Resolve<IFileIntegrityService>().ApplyFileInfo(path);
            if (!ignoreSignatureErrors && !string.IsNullOrEmpty(integrity.Signature) && !integrity.Integrity)
            {
                throw new WelreviaUserException(StringFormatter.Format(Messages.PersistenceService_InvalidSignature, path));
            }

            InfoPlate infoPlate;
            try
            {
                using (XmlReader reader = XmlReader.Create(path))
                {
                    infoPlate = (InfoPlate)new XmlSerializer(typeof(InfoPlate)).Deserialize(reader);
                }
            }
            catch (Exception ex) when (ex is XmlException || ex is InvalidOperationException)
            {
                throw new WelreviaUserException(StringFormatter.Format(Messages.PersistenceService_ReadFailed, path), ex);
            }

            // Too long information texts are handed on: the sample information page cuts them.
            string[] errors = infoPlate.Validate().Where(result => result.Key != nameof(ImportSampleInfo.InfoText)).Select(result => result.Message).ToArray();
            if (errors.Length > 0)
            {
                throw new WelreviaUserException(string.Join(Environment.NewLine, errors));
            }

            if (!string.IsNullOrEmpty(infoPlate.PlateId))
            {
                plate.PlateId = infoPlate.PlateId;
            }

            foreach (InfoRow infoRow in infoPlate.InfoRows)
            {
                PhysicalRow row = plate.GetPhysicalRowById(infoRow.RowId);
                foreach (ImportSampleInfo info in infoRow.ImportSampleInfos)
                {
                    PhysicalSample sample = row == null ? null : row.GetPhysicalSampleByColumnId(info.ColumnId);
                    if (sample != null)
                    {
                        sample.SampleInfo = new SampleInfo { InfoText = info.InfoText ?? string.Empty, IsMarker = info.IsMarker, SizeMarkerName = info.SizeMarkerName };
                    }
                }
            }

            return plate;
        }
    }
}
