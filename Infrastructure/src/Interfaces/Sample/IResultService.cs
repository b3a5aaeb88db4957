using System.Collections.Generic;
using Welrevia.Infrastructure.Interfaces.CommonServices;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.ResultData;

namespace Welrevia.Infrastructure.Interfaces.Sample
{
    /// <summary>
    /// Allows to save, load and delete
    /// </summary>
    public interface IResultService : IService
    {
        /// <summary>
        /// Loads all names of results.
        /// </summary>
        /// <returns></returns>
        List<string> LoadAllResultNames();

        /// <summary>
        /// Loads all names of results.
        /// </summary>
        /// <param name="entityType">Type of the entity.</param>
        /// <returns></returns>
        List<string> LoadAllResultNames(EntityType entityType);

        /// <summary>
        /// Returns names only, like LoadAllResultNames, but takes no EntityType filter. The
        /// implementation decides which results count as excluded. Use LoadAllResultDescriptors
        /// when descriptors are needed instead of names.
        /// </summary>
        List<string> LoadExcludedResultNames();

        /// <summary>
        /// Loads all results.
        /// </summary>
        /// <returns></returns>
        Dictionary<string, EntityDescriptor> LoadAllResultDescriptors();

        /// <summary>
        /// Loads all results.
        /// </summary>
        /// <param name="entityType">Type of the entity.</param>
        /// <returns></returns>
        Dictionary<string, EntityDescriptor> LoadAllResultDescriptors(EntityType entityType);

        /// <summary>
        /// Saves the result.
        /// </summary>
        /// <param name="overwrite">if set to <c>true</c> overwrites existing result.</param>
        /// <param name="result">The result.</param>
        void SaveResult(bool overwrite, Result result);

        /// <summary>
        /// Saves the result.
        /// </summary>
        /// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
        /// <param name="changeNameOnConflict">if set to <c>true</c> [change name on conflict].</param>
        /// <param name="result">The result.</param>
        void SaveResult(bool overwrite, bool changeNameOnConflict, Result result);

        /// <summary>
        /// Saves the result.
        /// </summary>
        /// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
        /// <param name="changeNameOnConflict">if set to <c>true</c> [change name on conflict].</param>
        /// <param name="result">The result.</param>
        /// <param name="path">The path.</param>
        void SaveResult(bool overwrite, bool changeNameOnConflict, Result result, string path);

        /// <summary>
        /// Deletes the result.
        /// </summary>
        /// <param name="result">The result.</param>
        void DeleteResult(Result result);

        /// <summary>
        /// Determines whether this instance [can read result].
        /// This may considers user rights and/or if in recovery mode.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance [can read result]; otherwise, <c>false</c>.
        /// </returns>
        bool CanReadResult();

        /// <summary>
        /// Determines whether this instance [can delete result].
        /// This may considers user rights and/or if in recovery mode.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance [can delete result]; otherwise, <c>false</c>.
        /// </returns>
        bool CanDeleteResult();

        /// <summary>
        /// Determines whether this instance [can Create results].
        /// This may considers user rights and/or if in recovery mode.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance [can create results]; otherwise, <c>false</c>.
        /// </returns>
        bool CanCreateResult();

        /// <summary>
        /// Determines whether this instance [can save result].
        /// This may considers user rights and/or if in recovery mode.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance [can save result]; otherwise, <c>false</c>.
        /// </returns>
        bool CanSaveResult();

        /// <summary>
        /// Determines whether this instance [can modify results].
        /// This may considers user rights and/or if in recovery mode.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance [can modify results]; otherwise, <c>false</c>.
        /// </returns>
        bool CanModifyResult();

        /// <summary>
        /// Loads the result by name.
        /// </summary>
        /// <param name="resultName">Name of the result.</param>
        /// <param name="fixInconsistency">if set to <c>true</c> [fix inconsistency].</param>
        /// <returns>Loaded Result.</returns>
        Result LoadResultByName(string resultName, bool fixInconsistency);

        /// <summary>
        /// Loads the complete result by name.
        /// </summary>
        /// <param name="resultName">Name of the result.</param>
        /// <param name="fixInconsistency">
        /// if set to <c>true</c> [fix inconsistency].
        /// </param>
        /// <returns>
        /// Loaded complete Result.
        /// </returns>
        Result LoadCompleteResultByName(string resultName, bool fixInconsistency);

        /// <summary>
        /// Loads the result by name from an specific path
        /// </summary>
        /// <param name="resultName">Name of the result.</param>
        /// <param name="resultPath">The path.</param>
        /// <param name="fixInconsistency">if set to <c>true</c> [fix inconsistency].</param>
        /// <returns>
        /// Loaded Result.
        /// </returns>
        Result LoadResultByName(string resultName, string resultPath, bool fixInconsistency);

        /// <summary>
        /// Loads the sample bulk data for a sample in the given result file.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="sampleCoordinates">The sample coordinates.</param>
        /// <returns></returns>
        RunSampleBulkData LoadSampleBulkData(Result result, SampleCoordinatesInResult sampleCoordinates);

        /// <summary>
        /// Loads the many sample bulk datas at once.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="sampleCoordinates">The sample coordinates.</param>
        /// <returns></returns>
        IDictionary<SampleCoordinatesInResult, RunSampleBulkData> LoadSampleBulkData(Result result, IEnumerable<SampleCoordinatesInResult> sampleCoordinates);

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        EntityType GetEntityType(Result result);

        /// <summary>
        /// Gets the entity types.
        /// </summary>
        /// <returns></returns>
        IEnumerable<EntityType> GetEntityTypes();

        /// <summary>
        /// Loads the complete result by name.
        /// </summary>
        /// <param name="resultName">Name of the result.</param>
        /// <param name="path">The path.</param>
        /// <param name="fixInconsistency">if set to <c>true</c> [fix inconsistency].</param>
        /// <returns></returns>
        Result LoadCompleteResultByName(string resultName, string path, bool fixInconsistency);

        /// <summary>
        /// Loads the sample bulk data.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="sampleCoordinates">The sample coordinates.</param>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        RunSampleBulkData LoadSampleBulkData(Result result, SampleCoordinatesInResult sampleCoordinates, string path);
    }
}
