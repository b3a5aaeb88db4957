using System;
using System.Collections.Generic;
using System.Linq;
using Welrevia.Infrastructure;
using Welrevia.ObjectModel.Models.OrderData;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.Sample
{
    /// <summary>
    /// Sample Welrevia service.
    /// </summary>
    public interface ISampleService : IService
    {
        /// <summary>
        /// Reads the sample information from the provided file.
        /// </summary>
        /// <param name="file">File name.</param>
        /// <param name="directory">Storage path.</param>
        /// <param name="plate">Plate the file corresponds to.</param>
        /// <param name="ignoreSignatureErrors">Ignore signature errors.</param>
        PhysicalPlate ImportSampleInfoXml(string file, string directory, PhysicalPlate plate, bool ignoreSignatureErrors);

        /// <summary>
        /// Creates a new plate.
        /// </summary>
        PhysicalPlate CreatePhysicalPlate();

        /// <summary>
        /// Creates the plate id.
        /// </summary>
        /// <returns></returns>
        string CreatePlateId();

        /// <summary>
        /// Create a plate id for calibration
        /// </summary>
        /// <returns></returns>
        string CreatePlateIdForCalibration();

        /// <summary>
        /// Returns a list of strings rather than a bool, so several findings can be reported for
        /// one plate id.
        /// </summary>
        List<String> CheckPlateId(string plateId);

        /// <summary>
        /// Format check kept separate from CheckPlateId; it returns the same list shape.
        /// </summary>
        List<String> CheckPlateIdFormat(string plateId);
    }
}
