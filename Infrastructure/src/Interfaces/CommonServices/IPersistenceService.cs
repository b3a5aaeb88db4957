using System.Collections.Generic;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.Utility.Persistence;

namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    public interface IPersistenceService : IService, IFileIntegrityService
    {

       #region Methods
        /// <summary>
        /// The name is resolved in the directory belonging to entityType. checkSign chooses whether
        /// the stored signature is checked on load.
        /// </summary>
        IPersistable Load(EntityType entityType, string name, bool checkSign);
       
        /// <summary>
        /// Overload that reads from theDirPath instead of the default directory of the entity type.
        /// </summary>
        IPersistable Load(EntityType entityType, string theDirPath, string name, bool checkSign);
        
        /// <summary>
        /// The result is keyed by string, and filter narrows which descriptors are returned.
        /// </summary>
        Dictionary<string, EntityDescriptor> LoadDescriptors(EntityType entityType, List<EntityDescriptor> filter);

        /// <summary>
        /// Loads the descriptors for the given entity type; search for nested directories inside of the
        /// base directory. The naming convention for expperiment are 70=xxxx, 71=xxxx, ...
        /// If the second-level, containind a '=' is requested these directories are:
        /// - under sample: (70=)<nn>
        /// - under result: (10=)<nn>
        /// 
        /// Example: Path is the base dir for data is searched under: 
        ///  TestData\Import\70=2008-12-07bug-6077\2008-12-07-DNA-testmarker21_rfu.hdf
        /// You should pass 'TestData\Import\70=2008-12-07bug-6077' as path, to get only that experiment in the dictionary 
        /// 
        /// If you want to search all experiments use a directory, above the characteristic directory. Then all subdirectories
        /// are searched:
        /// Example: path: TestData\Import
        /// => 'TestData\Import\70=2008-12-07bug-6077\2008-12-07-DNA-testmarker21_rfu.hdf' will be in dictionary
        /// => And all other experiments under TestData\Import
        /// </summary>
        /// <param name="entityType">entity type</param>
        /// <param name="filter">list of EntityDescriptors to be filtered</param>
        /// <param name="considerNextLevelSubfolder">if true, the nested serching is actived</param>
        /// <returns>erturns Descriptor as dictionary</returns>
        Dictionary<string, EntityDescriptor> LoadDescriptors(EntityType entityType, List<EntityDescriptor> filter, bool considerNextLevelSubfolder);

        /// <summary>
        /// Same as the filter overload, but searches theDirPath.
        /// </summary>
        Dictionary<string, EntityDescriptor> LoadDescriptors(EntityType entityType, string theDirPath, List<EntityDescriptor> filter);

        IEnumerable<string> LoadSubdirectoryNames(EntityType entityType);

        /// <summary>
        /// With canOverwrite false, an existing file of that name is not replaced.
        /// </summary>
        void Save(EntityType entityType, IPersistable entityToSave, string fileName, bool canOverwrite);

        void Save(EntityType entityType, IPersistable entityToSave, string theDirPath, string fileName, bool canOverwrite);

        void Delete(EntityType entityType, string entityName);

        void Delete(EntityType entityType, string theDirPath, string entityName);

        bool IsFileExists(EntityType entityType, string name);

        bool IsFileExists(EntityType entityType, string subDirPath, string name);

        /// <summary>
        /// The global base path and the user-specific base path are initialized by separate calls.
        /// </summary>
        void InitializeGlobalPath();

        void InitializeUserSpecificPath();

        /// <summary>
        /// Produces the signature bytes that CheckSign later compares for the same file name.
        /// </summary>
        byte[] GetSign(string fileName);

        bool CheckSign(string fileName, byte[] sign);

        void DeleteSubdirectory(EntityType entityType, string subdirectoryName);

        string GetEntityDir(EntityType entityType);
       #endregion
    }
}
