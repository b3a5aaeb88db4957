/*
 * Holds the state of one license in plain fields, each read through a parameterless method and
 * written through a matching Set method, with no checks or links between fields in those pairs.
 * The constructor sets up the runtime first, then seeds the expiry date, stored-entity name, empty
 * module list and secret key. GetSGString and SetSGString do not use fields; they work on one
 * value kept in three stores: a registry key, a file beside the assembly, and a file under common
 * application data. Both methods take LicenseStore.SyncRoot and call
 * LicenseStore.EnsureInitialized, then load an entry from each readable store and keep the one
 * with the newest timestamp. Reading returns that entry's value; writing replaces the value and
 * tries to save the entry back to each store.
 */
using LicenseRuntime;
using Microsoft.Win32;
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace IntelliLock.Licensing
{
    /// <summary>
    /// Declared internal, so its public accessors can only be reached from inside this assembly.
    /// </summary>
    internal class License
    {
        /// <summary>
        /// Starts at the construction time, not DateTime.MinValue, so a new object reports an
        /// expiry of "now" until SetLicenseExpiryDate is called.
        /// </summary>
        private DateTime _licenseExpire;
        /// <summary>
        /// Nothing in this class derives this flag from _licenseExpire; it changes only through
        /// SetIsExpired.
        /// </summary>
        private bool _isExpired;
        private bool _isReadOnly;
        /// <summary>
        /// Seat and user counts are stored exactly as given, with no range check and no relation
        /// enforced between them.
        /// </summary>
        private int _maxSeats;
        private int _usedSeats;
        private int _licenseType;
        private int _productID;
        private bool _isRegistered;
        private bool _isElapsed;
        /// <summary>
        /// Kept apart from _usedSeats; neither value is updated from the other here.
        /// </summary>
        private int _CurrentUsedSeats;
        private int _LiteUsers;
        private int _MaxUsers;
        private int _InviteUsers;
        private bool _IsTrial;
        private bool _AutoScanEnabled;
        private bool _IsInitialized;
        /// <summary>
        /// Copied once from LicenseStore.Settings.DefaultStoredEntity at construction, so later
        /// changes to that setting do not reach existing objects.
        /// </summary>
        private string _StoredEntity;
        /// <summary>
        /// Starts as an empty list rather than null, so Modules() returns a usable list until
        /// SetModules replaces it.
        /// </summary>
        private SortedList _Modules;
        /// <summary>
        /// The three statuses are independent and stay at the enum's default value until their
        /// setters are called.
        /// </summary>
        private LicenseStatus _LicStatus;
        private LicenseStatus _TrialLicStatus;
        private LicenseStatus _LocationalLicStatus;
        private LicenseLocation _licSource;
        private bool _IsLocationalLicense;
        private string _SecretKey;
        private bool _IsPropertyalLicense;
        private bool _IsTamplerFound;
        private bool _IsClockTamplered;
        private bool _IsRemoteLicense;
        private bool _IsLongTermLicense;
        private bool _IsSalesLicense;
        private bool _IsSupportLicense;
        private bool _ISDepartmentLicenseLicense;
        private int _ConcurrentUsers;
        /// <summary>
        /// GetSGString and SetSGString work on local entries and leave this field untouched.
        /// </summary>
        internal LicenseStore.StoreEntry StoredEntry;

        internal License()
        {
            // Called before the LicenseStore and RuntimeHelper reads below, so those reads run
            // after runtime setup.
            RuntimeInitializer.Initialize();
            _licenseExpire = DateTime.Now;
            _StoredEntity = LicenseStore.Settings.DefaultStoredEntity;
            _Modules = new SortedList();
            // Resolved through RuntimeHelper.GetString from a numeric id; SetSecretKey can replace
            // it later.
            _SecretKey = RuntimeHelper.GetString(32286);
        }

        public LicenseStatus Status()
        {
            return _LicStatus;
        }
        public void SetStatus(LicenseStatus d)
        {
            _LicStatus = d;
        }
        public LicenseStatus TrialLicenseStatus()
        {
            return _TrialLicStatus;
        }
        public void SetTrialLicenseStatus(LicenseStatus d)
        {
            _TrialLicStatus = d;
        }
        public LicenseStatus LocationalLicenseStatus()
        {
            return _LocationalLicStatus;
        }
        public void SetLocationalLicenseStatus(LicenseStatus d)
        {
            _LocationalLicStatus = d;
        }
        public LicenseLocation LicenseSource()
        {
            return _licSource;
        }
        public void SetLicenseSource(LicenseLocation d)
        {
            _licSource = d;
        }
        public bool IsLocationalLicense()
        {
            return _IsLocationalLicense;
        }
        public void SetIsLocationalLicense(bool d)
        {
            _IsLocationalLicense = d;
        }
        public string SecretKey()
        {
            return _SecretKey;
        }
        public void SetSecretKey(string d)
        {
            _SecretKey = d;
        }
        /// <summary>
        /// Returns the construction time unless SetLicenseExpiryDate has stored another date.
        /// </summary>
        public DateTime LicenseExpiryDate()
        {
            return _licenseExpire;
        }
        public void SetLicenseExpiryDate(DateTime d)
        {
            _licenseExpire = d;
        }
        public bool IsExpired()
        {
            return _isExpired;
        }
        public void SetIsExpired(bool d)
        {
            _isExpired = d;
        }
        public bool IsReadOnly()
        {
            return _isReadOnly;
        }
        public void SetIsReadOnly(bool d)
        {
            _isReadOnly = d;
        }
        public int MaxSeats()
        {
            return _maxSeats;
        }
        public void SetMaxSeats(int d)
        {
            _maxSeats = d;
        }
        public int UsedSeats()
        {
            return _usedSeats;
        }
        public void SetUsedSeats(int d)
        {
            _usedSeats = d;
        }
        public int LicenseType()
        {
            return _licenseType;
        }
        public void SetLicenseType(int d)
        {
            _licenseType = d;
        }
        public int ProductID()
        {
            return _productID;
        }
        public void SetProductID(int d)
        {
            _productID = d;
        }
        public bool IsRegistered()
        {
            return _isRegistered;
        }
        public void SetIsRegistered(bool d)
        {
            _isRegistered = d;
        }
        public bool IsElapsed()
        {
            return _isElapsed;
        }
        public void SetIsElapsed(bool d)
        {
            _isElapsed = d;
        }
        public int CurrentUsedSeats()
        {
            return _CurrentUsedSeats;
        }
        public void SetCurrentUsedSeats(int d)
        {
            _CurrentUsedSeats = d;
        }
        public bool IsInitialized()
        {
            return _IsInitialized;
        }
        public void SetIsInitialized(bool d)
        {
            _IsInitialized = d;
        }
        public int LiteUsers()
        {
            return _LiteUsers;
        }
        public void SetLiteUsers(int d)
        {
            _LiteUsers = d;
        }
        public int MaxUsers()
        {
            return _MaxUsers;
        }
        public void SetMaxUsers(int d)
        {
            _MaxUsers = d;
        }
        public int InviteUsers()
        {
            return _InviteUsers;
        }
        public void SetInviteUsers(int d)
        {
            _InviteUsers = d;
        }
        /// <summary>
        /// Independent of TrialLicenseStatus; the two are set separately.
        /// </summary>
        public bool IsTrialLicense()
        {
            return _IsTrial;
        }
        public void SetIsTrialLicense(bool d)
        {
            _IsTrial = d;
        }
        public bool AutoScanEnabled()
        {
            return _AutoScanEnabled;
        }
        public void SetAutoScanEnabled(bool d)
        {
            _AutoScanEnabled = d;
        }
        /// <summary>
        /// Each store is read in its own try/catch, so a missing key, unreadable file or failed
        /// Load skips only that store and the others are still compared. Returns "" only when
        /// something throws outside those inner blocks, for example EnsureInitialized.
        /// </summary>
        public string GetSGString()
        {
            try
            {
                LicenseStore.StoreEntry latest = null;
                // Same lock as SetSGString, so a read cannot interleave with a write.
                lock (LicenseStore.SyncRoot)
                {
                    LicenseStore.EnsureInitialized();
                    try
                    {
                        string root = LicenseStore.Settings.RegistryRoot;
                        // Key name is RegistryKeyName plus a suffix resolved at runtime.
                        string keyName = LicenseStore.RegistryKeyName + RuntimeHelper.GetString(32304);
                        RegistryKey hive = Registry.CurrentUser;
                        // LocalMachine is used when UseLocalMachine returns true, otherwise
                        // CurrentUser.
                        if (LicenseStore.UseLocalMachine()) hive = Registry.LocalMachine;
                        // Opened read-only; OpenSubKey returns null when the key does not exist,
                        // and that store is skipped.
                        RegistryKey key = hive.OpenSubKey(root + keyName, false);
                        if (key != null)
                        {
                            LicenseStore.StoreEntry candidate = new LicenseStore.StoreEntry();
                            // A missing value is cast to null and passed to Load; whatever Load
                            // throws is swallowed by the catch below. The same encryption key and
                            // IV are used for all three stores.
                            candidate.Load((string)key.GetValue(RuntimeHelper.GetString(32310))
                                     , LicenseStore.EncryptionKey
                                     , LicenseStore.EncryptionIV);
                            // The first loaded entry becomes the result, and later ones replace it
                            // only if strictly newer. Ties keep the earlier store, so the registry
                            // wins over the files. Example: registry at 5, assembly-side file at
                            // 7, common file at 7 gives the assembly-side file.
                            if (latest == null) latest = candidate;
                            if (candidate.Timestamp > latest.Timestamp) latest = candidate;
                        }
                    }
                    catch 
                    { 
                    }
                    try
                    {
                        // The assembly path must be non-empty and name an existing file before its
                        // directory is taken.
                        if (RuntimeHelper.GetAssemblyPath(GetType().Assembly).ToString().Length > 0 && File.Exists(RuntimeHelper.GetAssemblyPath(GetType().Assembly).ToString()))
                        {
                            LicenseStore.StoreEntry candidate = new LicenseStore.StoreEntry();
                            // Reads FileName from the assembly's directory through
                            // LicenseStore.ReadFile and hands the result straight to Load.
                            candidate.Load(LicenseStore.ReadFile(Path.GetDirectoryName(RuntimeHelper.GetAssemblyPath(GetType().Assembly).ToString())
                                     , LicenseStore.FileName)
                                     , LicenseStore.EncryptionKey
                                     , LicenseStore.EncryptionIV);
                            if (latest == null) latest = candidate;
                            if (candidate.Timestamp > latest.Timestamp) latest = candidate;
                        }
                    }
                    catch 
                    { 
                    }
                    try
                    {
                        // The path is plain concatenation with no separator added, so
                        // CommonDataFolder must carry its own separators around the folder name.
                        if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStore.Settings.CommonDataFolder + LicenseStore.FileName))
                        {
                            LicenseStore.StoreEntry candidate = new LicenseStore.StoreEntry();
                            // This file is read as raw bytes and decoded as UTF-16, matching how
                            // SetSGString writes it.
                            candidate.Load(Encoding.Unicode.GetString(LicenseStore.ReadBytes(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStore.Settings.CommonDataFolder + LicenseStore.FileName))
                                     , LicenseStore.EncryptionKey
                                     , LicenseStore.EncryptionIV);
                            if (latest == null) latest = candidate;
                            if (candidate.Timestamp > latest.Timestamp) latest = candidate;
                        }
                    }
                    catch 
                    { 
                    }
                    // When no store yields an entry, the value of a fresh StoreEntry is returned
                    // instead.
                    if (latest == null) latest = new LicenseStore.StoreEntry();
                    return latest.Value;
                }
            }
            catch 
            { 
            }
            return "";
        }
        /// <summary>
        /// Keeps the newest stored entry, changes only its value, and saves it to the registry and
        /// both files. Every read and write failure is swallowed, so the caller gets no sign that
        /// any store was not written.
        /// </summary>
        public void SetSGString(string d)
        {
            // Returns without reading or writing anything when RuntimeHelper.IsDisabled(388) is
            // true.
            if (RuntimeHelper.IsDisabled(388))
            {
                return;
            }
            try
            {
                LicenseStore.StoreEntry entry = null;
                lock (LicenseStore.SyncRoot)
                {
                    LicenseStore.EnsureInitialized();
                    entry = null;
                    // This read phase mirrors GetSGString, so the value is written into the same
                    // entry a read would have returned.
                    try
                    {
                        string root = LicenseStore.Settings.RegistryRoot;
                        string keyName = LicenseStore.RegistryKeyName + RuntimeHelper.GetString(32316);
                        RegistryKey hive = Registry.CurrentUser;
                        if (LicenseStore.UseLocalMachine()) hive = Registry.LocalMachine;
                        RegistryKey key = hive.OpenSubKey(root + keyName, false);
                        if (key != null)
                        {
                            LicenseStore.StoreEntry candidate = new LicenseStore.StoreEntry();
                            candidate.Load((string)key.GetValue(RuntimeHelper.GetString(32322))
                                     , LicenseStore.EncryptionKey
                                     , LicenseStore.EncryptionIV);
                            if (entry == null) entry = candidate;
                            if (candidate.Timestamp > entry.Timestamp) entry = candidate;
                        }
                    }
                    catch 
                    { 
                    }
                    try
                    {
                        if (RuntimeHelper.GetAssemblyPath(GetType().Assembly).ToString().Length > 0 && File.Exists(RuntimeHelper.GetAssemblyPath(GetType().Assembly).ToString()))
                        {
                            LicenseStore.StoreEntry candidate = new LicenseStore.StoreEntry();
                            candidate.Load(LicenseStore.ReadFile(Path.GetDirectoryName(RuntimeHelper.GetAssemblyPath(GetType().Assembly).ToString())
                                     , LicenseStore.FileName)
                                     , LicenseStore.EncryptionKey
                                     , LicenseStore.EncryptionIV);
                            if (entry == null) entry = candidate;
                            if (candidate.Timestamp > entry.Timestamp) entry = candidate;
                        }
                    }
                    catch 
                    { 
                    }
                    try
                    {
                        if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStore.Settings.CommonDataFolder + LicenseStore.FileName))
                        {
                            LicenseStore.StoreEntry candidate = new LicenseStore.StoreEntry();
                            candidate.Load(Encoding.Unicode.GetString(LicenseStore.ReadBytes(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStore.Settings.CommonDataFolder + LicenseStore.FileName))
                                     , LicenseStore.EncryptionKey
                                     , LicenseStore.EncryptionIV);
                            if (entry == null) entry = candidate;
                            if (candidate.Timestamp > entry.Timestamp) entry = candidate;
                        }
                    }
                    catch 
                    { 
                    }
                    // With no readable store, a fresh entry is used and the writes below lay down
                    // new data.
                    if (entry == null) entry = new LicenseStore.StoreEntry();
                    // Only Value is changed; the rest of the chosen entry is carried into each
                    // store, so the stores written here hold the same saved content.
                    entry.Value = d;
                    try
                    {
                        string root = LicenseStore.Settings.RegistryRoot;
                        string keyName = LicenseStore.RegistryKeyName + RuntimeHelper.GetString(32328);
                        RegistryKey hive = Registry.CurrentUser;
                        if (LicenseStore.UseLocalMachine()) hive = Registry.LocalMachine;
                        RegistryKey key = hive.OpenSubKey(root + keyName, false);
                        // A missing key is created in the same hive that was used for the lookup.
                        if (key == null)
                        {
                            hive = Registry.CurrentUser;
                            if (LicenseStore.UseLocalMachine()) hive = Registry.LocalMachine;
                            key = hive.CreateSubKey(root + keyName);
                        }
                        hive = Registry.CurrentUser;
                        if (LicenseStore.UseLocalMachine()) hive = Registry.LocalMachine;
                        // Opened again with write access, because the earlier OpenSubKey call used
                        // false and gave a read-only handle.
                        key = hive.OpenSubKey(root + keyName, true);
                        if (key != null)
                        {
                            // Saved under a value name resolved at runtime, with the same key and
                            // IV that Load uses.
                            key.SetValue(RuntimeHelper.GetString(32334), entry.Save(LicenseStore.EncryptionKey, LicenseStore.EncryptionIV));
                            key.Close();
                        }
                    }
                    catch 
                    { 
                    }
                    try
                    {
                        // As in the read path, the assembly-side file is written only when the
                        // assembly path exists as a file.
                        if (RuntimeHelper.GetAssemblyPath(GetType().Assembly).ToString().Length > 0 && File.Exists(RuntimeHelper.GetAssemblyPath(GetType().Assembly).ToString())) LicenseStore.WriteFile(Path.GetDirectoryName(RuntimeHelper.GetAssemblyPath(GetType().Assembly).ToString()),
                                                                                                                                                                                   LicenseStore.FileName,
                                                                                                                                                                                   entry.Save(LicenseStore.EncryptionKey, LicenseStore.EncryptionIV));
                    }
                    catch 
                    { 
                    }
                    try
                    {
                        // FileMode.Create makes a new file or truncates an existing one; if the
                        // folder does not exist the constructor throws and this store is skipped.
                        FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStore.Settings.CommonDataFolder + LicenseStore.FileName
                                                      , FileMode.Create
                                                      , FileAccess.ReadWrite);
                        // Encoded as UTF-16 so that GetSGString's Encoding.Unicode decode reads it
                        // back.
                        byte[] bytes = Encoding.Unicode.GetBytes(entry.Save(LicenseStore.EncryptionKey, LicenseStore.EncryptionIV));
                        stream.Write(bytes, 0, bytes.Length);
                        stream.Close();
                    }
                    catch 
                    { 
                    }
                }
            }
            catch 
            { 
            }
        }
        public bool IsLongTermLicense()
        {
            return _IsLongTermLicense;
        }
        public void SetIsLongTermLicense(bool d)
        {
            _IsLongTermLicense = d;
        }
        public string StoredEntity()
        {
            return _StoredEntity;
        }
        public void SetStoredEntity(string d)
        {
            _StoredEntity = d;
        }
        /// <summary>
        /// Returns the list object itself, so changes made through it change this license's
        /// modules.
        /// </summary>
        public SortedList Modules()
        {
            return _Modules;
        }
        /// <summary>
        /// Stores the given reference as is; null is accepted, after which Modules() returns null.
        /// </summary>
        public void SetModules(SortedList d)
        {
            _Modules = d;
        }
        public bool IsPropertyalLicense()
        {
            return _IsPropertyalLicense;
        }
        public void SetIsPropertyalLicense(bool d)
        {
            _IsPropertyalLicense = d;
        }
        public bool IsTamplerFound()
        {
            return _IsTamplerFound;
        }
        public void SetIsTamplerFound(bool d)
        {
            _IsTamplerFound = d;
        }
        /// <summary>
        /// Plain flag with no link to _licenseExpire or _isExpired.
        /// </summary>
        public bool IsClockTamplered()
        {
            return _IsClockTamplered;
        }
        public void SetIsClockTamplered(bool d)
        {
            _IsClockTamplered = d;
        }
        public bool IsRemoteLicense()
        {
            return _IsRemoteLicense;
        }
        public void SetIsRemoteLicense(bool d)
        {
            _IsRemoteLicense = d;
        }
        public bool IsSalesLicense()
        {
            return _IsSalesLicense;
        }
        public void SetIsSalesLicense(bool d)
        {
            _IsSalesLicense = d;
        }
        public bool IsSupportLicense()
        {
            return _IsSupportLicense;
        }
        public void SetIsSupportLicense(bool d)
        {
            _IsSupportLicense = d;
        }
        public bool IsDepartmentLicenseLicense()
        {
            return _ISDepartmentLicenseLicense;
        }
        public void SetIsDepartmentLicenseLicense(bool d)
        {
            _ISDepartmentLicenseLicense = d;
        }
        /// <summary>
        /// Stored separately from MaxUsers and the seat counts, with no check between them.
        /// </summary>
        public int ConcurrentUsers()
        {
            return _ConcurrentUsers;
        }
        public void SetConcurrentUsers(int d)
        {
            _ConcurrentUsers = d;
        }
    }
}
