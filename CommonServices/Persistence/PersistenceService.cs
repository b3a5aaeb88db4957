namespace Welrevia.CommonServices.Persistence
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using Unity;
    using Welrevia.CommonServices.Resources;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Utils;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Persistence;

    /// <summary>
    /// Saves, loads, lists and deletes the program's entities as XML files (XmlSerializer) with the file extension
    /// of their <see cref="EntityType"/>, in one folder per entity type below the global data folder or below the
    /// folder of the current user. Each file ends with a <c>&lt;!--signature:BASE64--&gt;</c> comment that
    /// <see cref="ISigner"/> computes over the bytes before it, and is checked on load when asked. The shipped cartridge
    /// types, methods and calibration profiles are saved into their folder when it does not exist yet.
    /// </summary>
    public class PersistenceService : IPersistenceService
    {
        /// <summary>
        /// The beginning of the signature comment.
        /// </summary>
        internal const string SignatureBegin = "<!--signature:";

        /// <summary>
        /// The end of the signature comment.
        /// </summary>
        internal const string SignatureEnd = "-->";

        /// <summary>
        /// The beginning of the file info line of a text file (log file).
        /// </summary>
        private const string FileInfoBegin = "<!--fileinfo:";

        /// <summary>
        /// The folder of the user-specific data below the global data folder.
        /// </summary>
        private const string UsersFolder = "Users";

        /// <summary>
        /// The entity types kept per user.
        /// </summary>
        private static readonly EntityType[] UserSpecificTypes = { EntityType.RecentlyUsedProfiles };

        /// <summary>
        /// The entities that ship with the program, by entity type: a first run saves them into the data folder.
        /// </summary>
        private static readonly Dictionary<EntityType, Func<IEnumerable<ElectronicRecord>>> ShippedEntities = new Dictionary<EntityType, Func<IEnumerable<ElectronicRecord>>>
        {
            { EntityType.CatridgeType, () => ShippedData.Load<List<CartridgeType>>("CartridgeTypes.xml") },
            { EntityType.Method, () => ShippedData.Load<List<Method>>("Methods.xml") },
            { EntityType.CalibrationProcessProfile, () => ShippedData.Load<List<ProcessProfile>>("CalibrationProfiles.xml") },
        };

        private readonly IUnityContainer container;

        private readonly ISigner signer;

        private readonly EntityTypeHelper entityTypeHelper;

        private readonly Dictionary<string, Type> persistableTypes;

        private string globalPath;

        private string userSpecificPath;

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistenceService"/> class.
        /// </summary>
        /// <param name="container">The container that holds the system settings and session services.</param>
        public PersistenceService(IUnityContainer container)
        {
            this.container = container;
            this.signer = new Signer();
            this.entityTypeHelper = new EntityTypeHelper();
            this.persistableTypes = typeof(IPersistable).Assembly.GetTypes()
                .Where(type => typeof(IPersistable).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
                .GroupBy(RootName).ToDictionary(group => group.Key, group => group.First());
            this.globalPath = WelreviaApplicationSettings.DataFolderPath;
        }

        #region Paths

        /// <inheritdoc />
        public void InitializeGlobalPath()
        {
            string rootData = this.container.IsRegistered<ISystemSettingsService>()
                ? this.container.Resolve<ISystemSettingsService>().GetDirectoryPath(Settings.RootData)
                : null;
            this.globalPath = string.IsNullOrEmpty(rootData) ? WelreviaApplicationSettings.DataFolderPath : rootData;
        }

        /// <inheritdoc />
        public void InitializeUserSpecificPath()
        {
            string userName = this.container.IsRegistered<ISessionController>() ? this.container.Resolve<ISessionController>().GetCurrentUserName() : null;
            this.userSpecificPath = string.IsNullOrEmpty(userName) ? null : Path.Combine(this.globalPath, UsersFolder, userName);
        }

        /// <inheritdoc />
        public string GetEntityDir(EntityType entityType)
        {
            string basePath = UserSpecificTypes.Contains(entityType) && this.userSpecificPath != null ? this.userSpecificPath : this.globalPath;
            string directory = Path.Combine(basePath, entityType.ToString());
            Func<IEnumerable<ElectronicRecord>> shipped;
            if (ShippedEntities.TryGetValue(entityType, out shipped) && !Directory.Exists(directory))
            {
                foreach (ElectronicRecord entity in shipped())
                {
                    this.Save(entityType, entity, directory, entity.Name, false);
                }
            }

            return directory;
        }

        #endregion Paths

        #region Save and load

        /// <inheritdoc />
        public void Save(EntityType entityType, IPersistable entityToSave, string fileName, bool canOverwrite)
        {
            this.Save(entityType, entityToSave, this.GetEntityDir(entityType), fileName, canOverwrite);
        }

        /// <inheritdoc />
        public void Save(EntityType entityType, IPersistable entityToSave, string theDirPath, string fileName, bool canOverwrite)
        {
            string path = this.GetFilePath(entityType, theDirPath, fileName);
            if (!canOverwrite && File.Exists(path))
            {
                throw new WelreviaResultExistsException(StringFormatter.Format(Messages.PersistenceService_FileExists, path));
            }

            try
            {
                MemoryStream content = new MemoryStream();
                using (XmlWriter writer = XmlWriter.Create(content, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                {
                    new XmlSerializer(entityToSave.GetType()).Serialize(writer, entityToSave);
                }

                byte[] signedPart = content.ToArray();
                string signature = Convert.ToBase64String(this.signer.ComputeSign(signedPart));
                byte[] comment = Encoding.UTF8.GetBytes(SignatureBegin + signature + SignatureEnd + Environment.NewLine);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    file.Write(signedPart, 0, signedPart.Length);
                    file.Write(comment, 0, comment.Length);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidOperationException || ex is UnauthorizedAccessException)
            {
                throw new WelreviaPersistenceException(StringFormatter.Format(Messages.PersistenceService_SaveFailed, path), ex);
            }
        }

        /// <inheritdoc />
        public IPersistable Load(EntityType entityType, string name, bool checkSign)
        {
            return this.Load(entityType, this.GetEntityDir(entityType), name, checkSign);
        }

        /// <inheritdoc />
        public IPersistable Load(EntityType entityType, string theDirPath, string name, bool checkSign)
        {
            return this.LoadFile(this.GetFilePath(entityType, theDirPath, name), checkSign);
        }

        /// <inheritdoc />
        public Dictionary<string, EntityDescriptor> LoadDescriptors(EntityType entityType, List<EntityDescriptor> filter)
        {
            return this.LoadDescriptors(entityType, this.GetEntityDir(entityType), filter, false);
        }

        /// <inheritdoc />
        public Dictionary<string, EntityDescriptor> LoadDescriptors(EntityType entityType, List<EntityDescriptor> filter, bool considerNextLevelSubfolder)
        {
            return this.LoadDescriptors(entityType, this.GetEntityDir(entityType), filter, considerNextLevelSubfolder);
        }

        /// <inheritdoc />
        public Dictionary<string, EntityDescriptor> LoadDescriptors(EntityType entityType, string theDirPath, List<EntityDescriptor> filter)
        {
            return this.LoadDescriptors(entityType, theDirPath, filter, false);
        }

        /// <inheritdoc />
        public IEnumerable<string> LoadSubdirectoryNames(EntityType entityType)
        {
            DirectoryInfo directory = new DirectoryInfo(this.GetEntityDir(entityType));
            return directory.Exists ? directory.GetDirectories().Select(sub => sub.Name).ToList() : new List<string>();
        }

        #endregion Save and load

        #region Delete and existence

        /// <inheritdoc />
        public void Delete(EntityType entityType, string entityName)
        {
            this.Delete(entityType, this.GetEntityDir(entityType), entityName);
        }

        /// <inheritdoc />
        public void Delete(EntityType entityType, string theDirPath, string entityName)
        {
            string path = this.GetFilePath(entityType, theDirPath, entityName);
            if (!File.Exists(path))
            {
                throw new WelreviaFileNotFoundException(StringFormatter.Format(Messages.PersistenceService_FileNotFound, path));
            }

            File.Delete(path);
        }

        /// <inheritdoc />
        public void DeleteSubdirectory(EntityType entityType, string subdirectoryName)
        {
            string path = Path.Combine(this.GetEntityDir(entityType), subdirectoryName);
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        /// <inheritdoc />
        public bool IsFileExists(EntityType entityType, string name)
        {
            return File.Exists(this.GetFilePath(entityType, this.GetEntityDir(entityType), name));
        }

        /// <inheritdoc />
        public bool IsFileExists(EntityType entityType, string subDirPath, string name)
        {
            return File.Exists(this.GetFilePath(entityType, Path.Combine(this.GetEntityDir(entityType), subDirPath), name));
        }

        #endregion Delete and existence

        #region Signatures and file integrity

        /// <inheritdoc />
        public byte[] GetSign(string fileName)
        {
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return this.signer.ComputeSign(file);
            }
        }

        /// <inheritdoc />
        public bool CheckSign(string fileName, byte[] sign)
        {
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return this.signer.CheckSign(file, sign);
            }
        }

        /// <inheritdoc />
        public FileIntegrityInfo ApplyFileInfo(string fileName)
        {
            string fileInfo;
            byte[] payload = ReadPayload(fileName, out fileInfo);
            FileIntegrityInfo info = new FileIntegrityInfo();
            if (fileInfo == null)
            {
                return info;
            }

            string[] parts = fileInfo.Split(new[] { SignatureEnd }, StringSplitOptions.None)[0].Split(';');
            info.PayloadSizeInBytes = payload.Length;
            info.Signature = parts.Length == 2 ? parts[1] : string.Empty;
            try
            {
                info.Integrity = parts.Length == 2 && long.Parse(parts[0]) == payload.Length
                    && this.signer.CheckSign(payload, Convert.FromBase64String(parts[1]));
            }
            catch (FormatException)
            {
                info.Integrity = false;
            }

            return info;
        }

        /// <inheritdoc />
        public string CalculateFileInfo(string fileName)
        {
            string fileInfo;
            byte[] payload = ReadPayload(fileName, out fileInfo);
            return payload.Length + ";" + Convert.ToBase64String(this.signer.ComputeSign(payload));
        }

        /// <inheritdoc />
        public string WrapFileInfo(string fileInfo)
        {
            return fileInfo.StartsWith(FileInfoBegin, StringComparison.Ordinal) ? fileInfo : FileInfoBegin + fileInfo + SignatureEnd;
        }

        #endregion Signatures and file integrity

        #region Private methods

        private static string RootName(Type type)
        {
            XmlRootAttribute root = (XmlRootAttribute)Attribute.GetCustomAttribute(type, typeof(XmlRootAttribute));
            return root != null && !string.IsNullOrEmpty(root.ElementName) ? root.ElementName : type.Name;
        }

        /// <summary>
        /// Reads a text file and splits it into its payload (the bytes before its last file info) and the file info.
        /// </summary>
        /// <param name="fileName">The file.</param>
        /// <param name="fileInfo">The file info after its beginning, or null when the file has none.</param>
        /// <returns>The payload as UTF-8 bytes.</returns>
        private static byte[] ReadPayload(string fileName, out string fileInfo)
        {
            string text = File.ReadAllText(fileName, Encoding.UTF8);
            int begin = text.LastIndexOf(FileInfoBegin, StringComparison.Ordinal);
            fileInfo = begin < 0 ? null : text.Substring(begin + FileInfoBegin.Length);
            return Encoding.UTF8.GetBytes(begin < 0 ? text : text.Substring(0, begin));
        }

        private string GetFilePath(EntityType entityType, string directory, string name)
        {
            string extension = this.entityTypeHelper.GetEntityTypeFileExtension(entityType);
            return Path.Combine(directory, name.EndsWith(extension, StringComparison.OrdinalIgnoreCase) ? name : name + extension);
        }

        private IPersistable LoadFile(string path, bool checkSign)
        {
            if (!File.Exists(path))
            {
                throw new WelreviaFileNotFoundException(StringFormatter.Format(Messages.PersistenceService_FileNotFound, path));
            }

            byte[] bytes = File.ReadAllBytes(path);
            MemoryStream content = new MemoryStream(bytes, 0, bytes.Length, false, true);
            int signedLength;
            string signature = this.signer.ExtractSignature(content, out signedLength);
            if (checkSign && (string.IsNullOrEmpty(signature) || !this.signer.CheckSign(content.GetBuffer(), 0, signedLength, Convert.FromBase64String(signature))))
            {
                throw new WelreviaPersistenceException(StringFormatter.Format(Messages.PersistenceService_InvalidSignature, path));
            }

            try
            {
                content.Position = 0;
                using (XmlReader reader = XmlReader.Create(new MemoryStream(content.GetBuffer(), 0, string.IsNullOrEmpty(signature) ? (int)content.Length : signedLength)))
                {
                    reader.MoveToContent();
                    Type type;
                    if (!this.persistableTypes.TryGetValue(reader.LocalName, out type))
                    {
                        throw new WelreviaPersistenceException(StringFormatter.Format(Messages.PersistenceService_UnknownEntity, path, reader.LocalName));
                    }

                    return (IPersistable)new XmlSerializer(type).Deserialize(reader);
                }
            }
            catch (Exception ex) when (ex is XmlException || ex is InvalidOperationException)
            {
                throw new WelreviaPersistenceException(StringFormatter.Format(Messages.PersistenceService_ReadFailed, path), ex);
            }
        }

        private Dictionary<string, EntityDescriptor> LoadDescriptors(EntityType entityType, string directory, List<EntityDescriptor> filter, bool considerNextLevelSubfolder)
        {
            Dictionary<string, EntityDescriptor> descriptors = new Dictionary<string, EntityDescriptor>();
            if (!Directory.Exists(directory))
            {
                return descriptors;
            }

            string extension = this.entityTypeHelper.GetEntityTypeFileExtension(entityType);
            IEnumerable<string> files = Directory.GetFiles(directory, "*" + extension);
            if (considerNextLevelSubfolder)
            {
                files = files.Concat(Directory.GetDirectories(directory).SelectMany(sub => Directory.GetFiles(sub, "*" + extension)));
            }

            foreach (string file in files)
            {
                EntityDescriptor descriptor = this.LoadFile(file, false).GetDescriptor();
                if (filter == null || filter.Count == 0 || filter.Any(condition => Matches(descriptor, condition)))
                {
                    descriptors[Path.GetFileNameWithoutExtension(file)] = descriptor;
                }
            }

            return descriptors;
        }

        private static bool Matches(EntityDescriptor descriptor, EntityDescriptor condition)
        {
            return condition.LogicalKeys.All(entry => descriptor.DoesContainEntry(entry.DescriptorKey)
                && descriptor.GetDescriptorEntry(entry.DescriptorKey).DescriptorValue == entry.DescriptorValue);
        }

        #endregion Private methods
    }
}
