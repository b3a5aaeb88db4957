/*
 * Holds a license's state as plain fields behind getter/setter pairs, and reads and writes the
 * stored license text. ReadStoredLicense and PersistLicense both look in three places: a registry
 * key in the current-user or local-machine hive, a license file in the assembly's directory, and a
 * file under the common application data folder. Each keeps the loaded record with the highest
 * Revision. PersistLicense then writes that record, with its text replaced, back to all three
 * places. Both methods hold the lock on DesignTimeLicenseProvider.SyncRoot and call
 * EnsureInitialized before touching storage, and each storage step catches its own exceptions so
 * one failing place does not stop the others.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Interop;
using Licensing;

namespace IntelliLock.Licensing
{
    /// <summary>
    /// Only the constructor assigns fields on its own (createdAt, productName, metadata,
    /// licenseKey); every other field changes only through its Set method, and the two storage
    /// methods read and write storage without touching any field.
    /// </summary>
    class License
    {
		private DateTime createdAt;
		private bool isValidated;
		private bool isExpired;
		private int daysRemaining;
		private int graceDays;
		private int maxUsers;
		private int offlineDays;
		private int trialDays;
		private bool isOffline;
		private bool isPremium;
		private int seatCount;
		private bool allowsExport;
		private int errorCode;
		private int retryCount;
		private int timeoutSeconds;
		private bool isNetworkChecked;
		private bool isSynced;
		private bool isRevoked;
		private string productName;
		private SortedList metadata;
		private LicenseStatus status;
		private LicenseStatus pendingStatus;
		private LicenseStatus lastStatus;
		private LicenseLocation location;
		private bool isEnabled;
		private string licenseKey;
		private bool hasConsent;
		private bool isCheckedOnline;
		private bool isUpgradeable;
		private bool isGraceActive;
		private bool isReadOnly;
		private bool canRenew;
		private bool isWatermarked;
		/// <summary>
		/// Visible to the rest of the assembly; the storage methods below work on local records and
		/// never read or assign this field.
		/// </summary>
		internal DesignTimeLicenseProvider.LicenseRecord currentRecord;
		
        internal License()
        {
            // Local time, not UTC, so comparing it with UTC timestamps is off by the machine's
            // offset.
            createdAt = DateTime.Now;
			productName = DesignTimeLicenseProvider.StorageNames.DefaultProductName;
            
            // Starts empty rather than null, so callers can add entries at once; SortedList needs
            // keys that compare with each other.
            metadata = new SortedList();
            licenseKey = ProcessMemory.DecodeStringAt(10468);
        }
		
        
		/// <summary>
		/// The current, pending and last status fields are independent; nothing in this class
		/// copies one into another, so any move from pending to current to last is up to the
		/// caller.
		/// </summary>
		public LicenseStatus GetStatus()
		{
			return status;
		}
		
		public void SetStatus(LicenseStatus value)
		{
			status = value;
		}
		
		public LicenseStatus GetPendingStatus()
		{
			return pendingStatus;
		}
		
		public void SetPendingStatus(LicenseStatus value)
		{
			pendingStatus = value;
		}
		
		public LicenseStatus GetLastStatus()
		{
			return lastStatus;
		}
		
		public void SetLastStatus(LicenseStatus value)
		{
			lastStatus = value;
		}
		
		public LicenseLocation GetLocation()
		{
			return location;
		}
		
		public void SetLocation(LicenseLocation value)
		{
			location = value;
		}
		
		public bool GetIsEnabled()
		{
			return isEnabled;
		}
		
		public void SetIsEnabled(bool value)
		{
			isEnabled = value;
		}
		
		public string GetLicenseKey()
		{
			return licenseKey;
		}
		
		public void SetLicenseKey(string value)
		{
			licenseKey = value;
		}
		
		public DateTime GetCreatedAt()
		{
			return createdAt;
		}
		
		public void SetCreatedAt(DateTime value)
		{
			createdAt = value;
		}
		
		public bool GetIsValidated()
		{
			return isValidated;
		}
		
		public void SetIsValidated(bool value)
		{
			isValidated = value;
		}
		
		public bool GetIsExpired()
		{
			return isExpired;
		}
		
		public void SetIsExpired(bool value)
		{
			isExpired = value;
		}
		
		public int GetDaysRemaining()
		{
			return daysRemaining;
		}
		
		public void SetDaysRemaining(int value)
		{
			daysRemaining = value;
		}
		
		public int GetGraceDays()
		{
			return graceDays;
		}
		
		public void SetGraceDays(int value)
		{
			graceDays = value;
		}
		
		public int GetMaxUsers()
		{
			return maxUsers;
		}
		
		public void SetMaxUsers(int value)
		{
			maxUsers = value;
		}
		
		public int GetTrialDays()
		{
			return trialDays;
		}
		
		public void SetTrialDays(int value)
		{
			trialDays = value;
		}
		
		public bool GetIsOffline()
		{
			return isOffline;
		}
		
		public void SetIsOffline(bool value)
		{
			isOffline = value;
		}
		
		public bool GetIsPremium()
		{
			return isPremium;
		}
		
		public void SetIsPremium(bool value)
		{
			isPremium = value;
		}
		
		public int GetSeatCount()
		{
			return seatCount;
		}
		
		public void SetSeatCount(int value)
		{
			seatCount = value;
		}
		
		public bool GetAllowsExport()
		{
			return allowsExport;
		}
		
		public void SetAllowsExport(bool value)
		{
			allowsExport = value;
		}
		
		public int GetErrorCode()
		{
			return errorCode;
		}
		
		public void SetErrorCode(int value)
		{
			errorCode = value;
		}
		
		public int GetRetryCount()
		{
			return retryCount;
		}
		
		public void SetRetryCount(int value)
		{
			retryCount = value;
		}
		
		public int GetTimeoutSeconds()
		{
			return timeoutSeconds;
		}
		
		public void SetTimeoutSeconds(int value)
		{
			timeoutSeconds = value;
		}
		
		public bool GetIsNetworkChecked()
		{
			return isNetworkChecked;
		}
		
		public void SetIsNetworkChecked(bool value)
		{
			isNetworkChecked = value;
		}
		
		public bool GetIsSynced()
		{
			return isSynced;
		}
		
		public void SetIsSynced(bool value)
		{
			isSynced = value;
		}
		
		/// <summary>
		/// Example of the Revision rule: registry 3, assembly-directory file 5, common-data file 4
		/// gives registry first, then 5 &gt; 3 replaces it, then 4 &gt; 5 fails, so the revision-5
		/// text is returned. On a tie the earlier source wins, so the registry beats both files at
		/// equal Revision. Returns "" only if the outer block throws.
		/// </summary>
		public string ReadStoredLicense()
		{
	      	try
	      	{
	      	
		  		// Same lock as PersistLicense, so a read never sees storage halfway through a
		  		// save.
		  		lock(DesignTimeLicenseProvider.SyncRoot)
				{
				  DesignTimeLicenseProvider.EnsureInitialized();
				  DesignTimeLicenseProvider.LicenseRecord xml = null;
				  
	  		  	  try
		  		  {
			  		  string tmp_rootKeyName = DesignTimeLicenseProvider.StorageNames.RegistryRoot;
					  string tmp_subKeyName = DesignTimeLicenseProvider.RegistrySubKey + ProcessMemory.DecodeStringAt(10486);
					  
					  RegistryKey useKey = Registry.CurrentUser;
					  // The hive is picked by UseLocalMachine on every access; reads and writes
					  // reach the same key only while that call keeps giving the same answer.
					  if (DesignTimeLicenseProvider.UseLocalMachine()) useKey = Registry.LocalMachine;
					  
					  // Opened read-only; a missing key gives null and this source is skipped.
					  RegistryKey myKey = useKey.OpenSubKey(tmp_rootKeyName + tmp_subKeyName, false);
					  if (myKey != null)
					  {
					      DesignTimeLicenseProvider.LicenseRecord subXml = new DesignTimeLicenseProvider.LicenseRecord();
					      // If GetValue or Load throws, the empty catch below skips this source
					      // and leaves xml as it was.
					      subXml.Load((string)myKey.GetValue(ProcessMemory.DecodeStringAt(10492)), DesignTimeLicenseProvider.StorageKey, DesignTimeLicenseProvider.StorageSalt);
					      
					      // The first record that loads is always taken; a later source replaces
					      // it only with a strictly higher Revision.
					      if (xml == null) xml = subXml;
					      if (subXml.Revision > xml.Revision) xml = subXml;
					  }
			  	  }
			  	  catch {}
			  	  
			  	  try
		  		  {
					  // The assembly location must be a non-empty path to an existing file; the
					  // license file is then read from that file's directory.
					  if (ProcessMemory.GetAssemblyLocation(GetType().Assembly).ToString().Length > 0 && File.Exists(ProcessMemory.GetAssemblyLocation(GetType().Assembly).ToString()))
					  {
					      DesignTimeLicenseProvider.LicenseRecord subXml = new DesignTimeLicenseProvider.LicenseRecord();
					      subXml.Load(DesignTimeLicenseProvider.ReadLicenseFile(Path.GetDirectoryName(ProcessMemory.GetAssemblyLocation(GetType().Assembly).ToString()), DesignTimeLicenseProvider.LicenseFileName), DesignTimeLicenseProvider.StorageKey, DesignTimeLicenseProvider.StorageSalt);
					      
					      if (xml == null) xml = subXml;
					      if (subXml.Revision > xml.Revision) xml = subXml;
					  }
			  	  }
			  	  catch {}
			  	  
			  	  try
		  		  {
					  // The path is built by plain concatenation, not Path.Combine, so any
					  // separators must come from CommonDataFolder and LicenseFileName themselves.
					  if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + DesignTimeLicenseProvider.StorageNames.CommonDataFolder + DesignTimeLicenseProvider.LicenseFileName))
					  {
					      DesignTimeLicenseProvider.LicenseRecord subXml = new DesignTimeLicenseProvider.LicenseRecord();
					      // Bytes are decoded as UTF-16, the same encoding PersistLicense uses
					      // when it writes this file.
					      subXml.Load(Encoding.Unicode.GetString(DesignTimeLicenseProvider.ReadFileBytes(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + DesignTimeLicenseProvider.StorageNames.CommonDataFolder + DesignTimeLicenseProvider.LicenseFileName)), DesignTimeLicenseProvider.StorageKey, DesignTimeLicenseProvider.StorageSalt);
					      
					      if (xml == null) xml = subXml;
					      if (subXml.Revision > xml.Revision) xml = subXml;
					  }
			  	  }
			  	  catch {}
				  
				  // A fresh record stands in when no source loaded, so the caller gets its default
				  // LicenseText instead of a null-reference failure.
				  if (xml == null) xml = new DesignTimeLicenseProvider.LicenseRecord();
				  return xml.LicenseText;
				}
			}
	      	catch {}
	      	return "";
		}
		
		/// <summary>
		/// Does nothing, silently, unless HasMarkerAt(112) is true. It first repeats the
		/// three-source read so the highest-Revision record is reused and only its LicenseText
		/// changes. Revision is not changed here, so every copy written carries the winning
		/// record's revision. Each of the three writes has its own catch, so some places can end up
		/// updated and others not.
		/// </summary>
		public void PersistLicense(string value)
		{
			if (ProcessMemory.HasMarkerAt(112))
			{
				try
				{
		      		lock(DesignTimeLicenseProvider.SyncRoot)
					{
					  DesignTimeLicenseProvider.EnsureInitialized();
					  
					  DesignTimeLicenseProvider.LicenseRecord xml = null;
			  	  	  try
			  	  	  {
				  		  string tmp_rootKeyName = DesignTimeLicenseProvider.StorageNames.RegistryRoot;
						  string tmp_subKeyName = DesignTimeLicenseProvider.RegistrySubKey + ProcessMemory.DecodeStringAt(10498);
						  
						  RegistryKey useKey = Registry.CurrentUser;
						  if (DesignTimeLicenseProvider.UseLocalMachine()) useKey = Registry.LocalMachine;
						  
						  RegistryKey myKey = useKey.OpenSubKey(tmp_rootKeyName + tmp_subKeyName, false);
						  if (myKey != null)
						  {
						      DesignTimeLicenseProvider.LicenseRecord subXml = new DesignTimeLicenseProvider.LicenseRecord();
						      subXml.Load((string)myKey.GetValue(ProcessMemory.DecodeStringAt(10504)), DesignTimeLicenseProvider.StorageKey, DesignTimeLicenseProvider.StorageSalt);
						      
						      if (xml == null) xml = subXml;
						      if (subXml.Revision > xml.Revision) xml = subXml;
						  }
				  	  }
				  	  catch {}
				  	  
				  	  try
			  	  	  {
						  if (ProcessMemory.GetAssemblyLocation(GetType().Assembly).ToString().Length > 0 && File.Exists(ProcessMemory.GetAssemblyLocation(GetType().Assembly).ToString()))
						  {
							  DesignTimeLicenseProvider.LicenseRecord subXml = new DesignTimeLicenseProvider.LicenseRecord();
						      subXml.Load(DesignTimeLicenseProvider.ReadLicenseFile(Path.GetDirectoryName(ProcessMemory.GetAssemblyLocation(GetType().Assembly).ToString()), DesignTimeLicenseProvider.LicenseFileName), DesignTimeLicenseProvider.StorageKey, DesignTimeLicenseProvider.StorageSalt);
						      if (xml == null) xml = subXml;
						      if (subXml.Revision > xml.Revision) xml = subXml;
						  }
				  	  }
				  	  catch {}
				  	  
				  	  try
			  	  	  {
						  if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + DesignTimeLicenseProvider.StorageNames.CommonDataFolder + DesignTimeLicenseProvider.LicenseFileName))
						  {
							  DesignTimeLicenseProvider.LicenseRecord subXml = new DesignTimeLicenseProvider.LicenseRecord();
						      subXml.Load(Encoding.Unicode.GetString(DesignTimeLicenseProvider.ReadFileBytes(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + DesignTimeLicenseProvider.StorageNames.CommonDataFolder + DesignTimeLicenseProvider.LicenseFileName)), DesignTimeLicenseProvider.StorageKey, DesignTimeLicenseProvider.StorageSalt);
						      if (xml == null) xml = subXml;
						      if (subXml.Revision > xml.Revision) xml = subXml;
						  }
				  	  }
				  	  catch {}
					  
					  // With nothing loaded, a new record is built and written, so the first save
					  // creates all three copies.
					  if (xml == null) xml = new DesignTimeLicenseProvider.LicenseRecord();
					  xml.LicenseText = value;
					  
					  try
			  	  	  {
				  		  string tmp_rootKeyName = DesignTimeLicenseProvider.StorageNames.RegistryRoot;
						  string tmp_subKeyName = DesignTimeLicenseProvider.RegistrySubKey + ProcessMemory.DecodeStringAt(10510);
						  
						  RegistryKey useKey = Registry.CurrentUser;
						  if (DesignTimeLicenseProvider.UseLocalMachine()) useKey = Registry.LocalMachine;
						  // A first open that finds nothing falls back to CreateSubKey, which
						  // makes the key path if it does not exist.
						  RegistryKey myKey = useKey.OpenSubKey(tmp_rootKeyName + tmp_subKeyName, false);
						  if (myKey == null)
						  {
						  	  useKey = Registry.CurrentUser;
							  if (DesignTimeLicenseProvider.UseLocalMachine()) useKey = Registry.LocalMachine;
						      myKey = useKey.CreateSubKey(tmp_rootKeyName + tmp_subKeyName);
						  }

						  // The key is always reopened with write access, because the handle from
						  // OpenSubKey(..., false) is read-only; this also covers a key just
						  // created. Writing under LocalMachine usually needs elevated rights, and
						  // any failure falls to the catch.
						  useKey = Registry.CurrentUser;
						  if (DesignTimeLicenseProvider.UseLocalMachine()) useKey = Registry.LocalMachine;
						  myKey = useKey.OpenSubKey(tmp_rootKeyName + tmp_subKeyName, true);
						  // The serialized record is stored under a value name decoded at run
						  // time; the key is closed only when it opened.
						  if (myKey != null) { myKey.SetValue(ProcessMemory.DecodeStringAt(10516), xml.Serialize(DesignTimeLicenseProvider.StorageKey, DesignTimeLicenseProvider.StorageSalt)); myKey.Close(); }
				  	  }
				  	  catch {}
				  	  
				  	  try
			  	  	  {
						  // Written only when the assembly file exists, using the same directory
						  // and file name that ReadStoredLicense reads from.
						  if (ProcessMemory.GetAssemblyLocation(GetType().Assembly).ToString().Length > 0 && File.Exists(ProcessMemory.GetAssemblyLocation(GetType().Assembly).ToString())) DesignTimeLicenseProvider.WriteLicenseFile(Path.GetDirectoryName(ProcessMemory.GetAssemblyLocation(GetType().Assembly).ToString()), DesignTimeLicenseProvider.LicenseFileName, xml.Serialize(DesignTimeLicenseProvider.StorageKey, DesignTimeLicenseProvider.StorageSalt));
				  	  }
				  	  catch {}

				  	  try
			  	  	  {
						  // FileMode.Create truncates an existing file or makes a new one, but
						  // does not create missing folders; a missing folder throws and the catch
						  // skips this copy.
						  FileStream fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + DesignTimeLicenseProvider.StorageNames.CommonDataFolder + DesignTimeLicenseProvider.LicenseFileName, FileMode.Create, FileAccess.ReadWrite);
						  // Encoding.GetBytes writes no byte-order mark, so the file holds bare
						  // UTF-16, which matches the GetString decode on read.
						  Byte[] buffer = Encoding.Unicode.GetBytes(xml.Serialize(DesignTimeLicenseProvider.StorageKey, DesignTimeLicenseProvider.StorageSalt));
						  fileStream.Write(buffer, 0, buffer.Length);
						  fileStream.Close();
				  	  }
				  	  catch {}
					}
				}
				catch {}
			}
		}
		
		public bool GetIsRevoked()
		{
			return isRevoked;
		}
		
		public void SetIsRevoked(bool value)
		{
			isRevoked = value;
		}
		
		public string GetProductName()
		{
			return productName;
		}
		
		public void SetProductName(string value)
		{
			productName = value;
		}
		
		/// <summary>
		/// Returns the live list, not a copy, so a caller's changes show up here directly.
		/// </summary>
		public SortedList GetMetadata()
		{
			return metadata;
		}
		
		public void SetMetadata(SortedList value)
		{
			metadata = value;
		}
		
		public bool GetHasConsent()
		{
			return hasConsent;
		}
		
		public void SetHasConsent(bool value)
		{
			hasConsent = value;
		}
		
		public bool GetIsCheckedOnline()
		{
			return isCheckedOnline;
		}
		
		public void SetIsCheckedOnline(bool value)
		{
			isCheckedOnline = value;
		}
		
		public bool GetIsUpgradeable()
		{
			return isUpgradeable;
		}
		
		public void SetIsUpgradeable(bool value)
		{
			isUpgradeable = value;
		}
		
		public bool GetIsGraceActive()
		{
			return isGraceActive;
		}
		
		public void SetIsGraceActive(bool value)
		{
			isGraceActive = value;
		}
		
		public bool GetIsReadOnly()
		{
			return isReadOnly;
		}
		
		public void SetIsReadOnly(bool value)
		{
			isReadOnly = value;
		}
		
		public bool GetCanRenew()
		{
			return canRenew;
		}
		
		public void SetCanRenew(bool value)
		{
			canRenew = value;
		}
		
		public bool GetIsWatermarked()
		{
			return isWatermarked;
		}
		
		public void SetIsWatermarked(bool value)
		{
			isWatermarked = value;
		}
		
		public int GetOfflineDays()
		{
			return offlineDays;
		}
		
		public void SetOfflineDays(int value)
		{
			offlineDays = value;
		}
    }
}
