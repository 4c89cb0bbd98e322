using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using WeOnlyDo.Client;
using branolix.Common.Gui;

namespace App.Resources
{
	/// <summary>
	/// Plans the synchronization of files between two providers.
	/// </summary>
	public class SyncPlanner
	{
		#region Private Members

		/// <summary>
		/// Aggregated list containing all files from first provider.
		/// </summary>
		List<ResourceEntry2> _listProvider1;

		/// <summary>
		/// Aggregated list containing all files from second provider.
		/// </summary>
		List<ResourceEntry2> _listProvider2;

		/// <summary>
		/// Flat list containing the recorded synchronization state of all files.
		/// </summary>
		List<ResourceEntry2> _listDelta;

		/// <summary>
		/// List of planned changes.
		/// </summary>
		List<DetailedResourceEntry> _prevSyncItems;

		/// <summary>
		/// File containing all files and their synchronization state.
		/// </summary>
		string _filePath;

		#endregion

		#region Public Fields

		public string Caption;

		public string Summary;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructs a new SyncPlanner object.
		/// </summary>
		/// <param name="listProvider1">List of files from first provider.</param>
		/// <param name="listProvider2">List of files from second provider.</param>
		/// <param name="SyncFile">File containing all files and their synchronization state.</param>
		public SyncPlanner(List<ResourceEntry2> listProvider1, List<ResourceEntry2> listProvider2, string SyncFile)
		{
			this._listProvider1 = listProvider1;
			this._listProvider2 = listProvider2;
			this._filePath = SyncFile;
			// The sync file is read at once, so a load error escapes the constructor.
			ReadInfoXMLFile();
		}

		#endregion

		#region Public Methods, Properties

		/// <summary>
		/// Create list of planned changes.
		/// </summary>
		public void BuildActions()
		{
			// Name and Path hold checksums here, not names or paths. Name is the provider1 content
			// hash, Path is the provider2 fingerprint, and Tag is the relative path used as the
			// key. Each side is only compared with its own recorded value, because the two are
			// computed differently.
			ResourceEntry2 itemPr1;
			ResourceEntry2 itemPr2;

			//Initalize preview list.
			this._prevSyncItems = new List<DetailedResourceEntry>();

			//Create a copy of the source list of files.
			List<ResourceEntry2> listCopyPr1 = new List<ResourceEntry2>();
			listCopyPr1.AddRange(_listProvider1.ToArray());

			// _listDelta is null only when no sync file existed. Then every provider1 file is
			// planned as Kind Zero/Location One and provider2 is not consulted. A file with no
			// SYNCITEM gives an empty list and takes the else branch instead.
			if (this._listDelta == null)        // Nothing to compare! Make a direct copy...
			{
				foreach (ResourceEntry2 item in _listProvider1)
				{
					DetailedResourceEntry item2 = new DetailedResourceEntry();
					item2.Tag = item.Tag;
					item2.Kind = Transition.Zero;
					item2.Location = Alignment.One;
					item2.Name = item.Name;
					_prevSyncItems.Add(item2);
				}
				return;

			}

			else        // Loop files and check if they were deleted or edited.
			{
				foreach (ResourceEntry2 item in _listDelta)
				{
					//get the pairs to compare.
					itemPr1 = GetItemFromPath(item.Tag, _listProvider1);
					itemPr2 = GetItemFromPath(item.Tag, _listProvider2);

					//Create a new planned item.
					DetailedResourceEntry itemPrev = new DetailedResourceEntry();

					//First set the values we know already.
					itemPrev.Tag = item.Tag;
					itemPrev.Name = item.Name;
					itemPrev.Path = item.Path;
					// Four survives only when both checksums match the record; Kind is then left
					// at its default value.
					itemPrev.Location = Alignment.Four;

					if (itemPr1 != null)
					{
						//The file was edited, because its checksum differs from the recorded one.
						if (itemPr1.Name != item.Name)
						{
							itemPrev.Kind = Transition.Zero;
							itemPrev.Location = Alignment.One;
							itemPrev.Name = itemPr1.Name;
						}
					}
					else
					{       //File was deleted, because it was recorded before.
						itemPrev.Kind = Transition.One;
						itemPrev.Location = Alignment.Zero;
					}

					//Do the same for the second provider, as we did for the first above.
					if (itemPr2 != null)
					{
						// When the file is missing from provider1 (Location Zero), provider2's
						// checksum is not compared and the entry stays Kind One/Location Zero,
						// even if provider2 changed.
						if (itemPrev.Location != Alignment.Zero)
						{
							if (itemPr2.Path != item.Path)
							{
								itemPrev.Kind = Transition.One;
								itemPrev.Path = itemPr2.Path;
								// Location One here means provider1 also differs from the record,
								// so both sides changed.
								if (itemPrev.Location == Alignment.One)
								{
									//edited on both sides.
									itemPrev.Kind = Transition.Two;
									itemPrev.Location = Alignment.Three;
								}
								else
									itemPrev.Location = Alignment.Two;
							}
						}
					}
					else
					{
						// Absence from provider2 overrides both Four and One with Kind
						// Zero/Location One.
						if (itemPrev.Location != Alignment.Zero)
						{
							itemPrev.Kind = Transition.Zero;
							itemPrev.Location = Alignment.One;
						}
						else
						{
							//both sides were deleted.
							itemPrev.Kind = Transition.Two;
							itemPrev.Location = Alignment.Five;
						}
					}

					//Add the entry to the preview list.
					_prevSyncItems.Add(itemPrev);

					//Remove the matching item from the copied list. The ones left are new files.
					foreach (ResourceEntry2 itemPrT2 in listCopyPr1)
					{
						if (itemPrT2.Tag == item.Tag)
						{
							// Removing while enumerating only works because of the break right
							// after; continuing the loop would throw InvalidOperationException.
							// Only the first entry with this Tag is removed.
							bool blRemove = listCopyPr1.Remove(itemPrT2);
							break;
						}
					}

				}

				//The new unique files.. The new files are those left over after we have compared
				//the similar pairs of files.
				foreach (ResourceEntry2 itemPrT in listCopyPr1)
				{
					//clean new items.
					DetailedResourceEntry itemPrev2 = new DetailedResourceEntry();
					// Leftovers are provider1 files absent from the record. Files that exist only
					// on provider2 and are not recorded produce no entry at all.
					itemPrev2.Path = itemPrT.Path;
					itemPrev2.Name = itemPrT.Name;
					itemPrev2.Tag = itemPrT.Tag;
					itemPrev2.Kind = Transition.Zero;
					itemPrev2.Location = Alignment.One;
					_prevSyncItems.Add(itemPrev2);

				}
			}
		}

		/// <summary>
		/// Get or set the list of planned changes.
		/// </summary>
		public List<DetailedResourceEntry> Actions
		{
			get
			{
				return _prevSyncItems;
			}
			set
			{
				// RecordState records whatever list is set here.
				this._prevSyncItems = value;
			}
		}

		/// <summary>
		/// Record the planned changes as the new synchronization state.
		/// </summary>
		public void RecordState()
		{
			if (this._listDelta != null)
			{
				// Cleared rather than appended to, so the file holds only this run's state.
				_listDelta.Clear();
			}
			else
			{
				_listDelta = new List<ResourceEntry2>();
			}
			// _prevSyncItems must be set by BuildActions or the Actions setter first; if it is
			// null this loop throws.
			foreach (DetailedResourceEntry item in _prevSyncItems)
			{
				// Entries missing from provider1 (Zero) or from both (Five) are dropped, so they
				// are not compared next time. The values stored are the planned ones, which
				// BuildActions updated to the current checksums.
				if (item.Location != Alignment.Zero && item.Location != Alignment.Five)
				{
					ResourceEntry2 changeItem = new ResourceEntry2();
					changeItem.Path = item.Path;
					changeItem.Name = item.Name;
					changeItem.Tag = item.Tag;
					_listDelta.Add(changeItem);
				}
			}
			WriteInfoXMLFile();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Get the item of a provider that matches the given path.
		/// </summary>
		/// <param name="path">Path of the item to find.</param>
		/// <param name="listProvider">The provider to search.</param>
		/// <returns>Found item or null if no item was found.</returns>
		private ResourceEntry2 GetItemFromPath(string path, List<ResourceEntry2> listProvider)
		{
			if (listProvider == null)
			{
				return null;
			}
			else
			{
				foreach (ResourceEntry2 item in listProvider)
				{
					// Ordinal, case-sensitive comparison on the relative path. The first match
					// wins, so a duplicate Tag hides later entries.
					if (item.Tag == path)
					{
						return item;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Read info the previous sync xml file.
		/// </summary>
		private void ReadInfoXMLFile()
		{
			// Without a file _listDelta stays null, which BuildActions treats as the first sync.
			if (!File.Exists(_filePath))
			{
				return;
			}

			XmlDocument xDoc = new XmlDocument();
			// Stops the document from fetching external DTDs or entities while loading. Malformed
			// XML throws out of Load.
			xDoc.XmlResolver = null;
			xDoc.Load(_filePath);

			_listDelta = new List<ResourceEntry2>();

			XmlNodeList xDirs = xDoc.SelectNodes("//SYNCITEM");
			foreach (XmlNode xDir in xDirs)
			{
				ResourceEntry2 item = new ResourceEntry2();
				XmlNode xPath = xDir.Attributes.GetNamedItem("PATH");
				if (xPath != null)
				{
					item.Tag = xPath.Value;
				}
				// A missing PROVIDER node or CHECKSUM attribute leaves the field null, which never
				// equals a computed checksum, since both compute methods always return a string.
				XmlNode xProvider1 = xDir.SelectSingleNode("PROVIDER1");
				if (xProvider1 != null)
				{
					XmlNode xChecksum1 = xProvider1.Attributes.GetNamedItem("CHECKSUM");
					if (xChecksum1 != null)
					{
						item.Name = xChecksum1.Value;
					}
				}
				XmlNode xProvider2 = xDir.SelectSingleNode("PROVIDER2");
				if (xProvider2 != null)
				{
					XmlNode xChecksum = xProvider2.Attributes.GetNamedItem("CHECKSUM");
					if (xChecksum != null)
					{
						item.Path = xChecksum.Value;
					}
				}
				_listDelta.Add(item);
			}
		}

		/// <summary>
		/// Write into the previous sync xml file.
		/// </summary>
		private void WriteInfoXMLFile()
		{
			XmlDocument xDoc = new XmlDocument();

			//Create the first node, xml decleration.
			XmlNode xDecl = xDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
			// XmlDocument requires the declaration as its first child, so it is appended before
			// the root element.
			XmlNode xDeclFirst = xDoc.AppendChild(xDecl);
			XmlNode xRootNode = xDoc.CreateElement("SYNCDELTA");

			//Create the other nodes.
			foreach (ResourceEntry2 item in _listDelta)
			{
				//Create parent node, that contains the path attribute and two child nodes.
				XmlNode oNode = xDoc.CreateElement("SYNCITEM");

				//Create the path attribute.
				XmlAttribute oAttrPath = xDoc.CreateAttribute("PATH");
				oAttrPath.Value = item.Tag;
				XmlNode oNodePathAttr = oNode.Attributes.SetNamedItem(oAttrPath);

				//Create the provider1 child node.
				XmlNode oNodeP1 = xDoc.CreateElement("PROVIDER1");
				XmlAttribute oNodeChkAttr1 = xDoc.CreateAttribute("CHECKSUM");
				oNodeChkAttr1.Value = item.Name;
				XmlNode xNodeChkAttr1 = oNodeP1.Attributes.SetNamedItem(oNodeChkAttr1);
				XmlNode xChk1 = oNode.AppendChild(oNodeP1);

				//Create the provider2 child node.
				XmlNode oNodeP2 = xDoc.CreateElement("PROVIDER2");
				XmlAttribute oNodeChkAttr = xDoc.CreateAttribute("CHECKSUM");
				oNodeChkAttr.Value = item.Path;
				XmlNode xNodeChkAttr = oNodeP2.Attributes.SetNamedItem(oNodeChkAttr);
				XmlNode xChk = oNode.AppendChild(oNodeP2);

				//append entry to the root element.
				XmlNode xChild = xRootNode.AppendChild(oNode);
			}

			//append all new entries to xml document.

			XmlNode xMainNode = xDoc.AppendChild(xRootNode);
			// Overwrites the whole file with the current _listDelta.
			xDoc.Save(_filePath);
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Generate MD5 from datetime, size.
		/// </summary>
		/// <param name="dt">Date to gerenrate from.</param>
		/// <param name="size">Filesize to generate from.</param>
		/// <returns>Built string of MD5 chars.</returns>
		public static string ComputeFingerprint(DateTime dt, long size)
		{
			//Add data together to be hashed.
			string sTmp = dt.Ticks.ToString() + size.ToString();

			//Encode the string and make string builder for response.
			MD5 md5 = new MD5CryptoServiceProvider();
			// Ticks 630000000000000000 and size 1024 hash the string "6300000000000000001024"; the
			// two numbers are joined without a separator.
			ASCIIEncoding encoding = new ASCIIEncoding();
			byte[] bytes = encoding.GetBytes(sTmp);
			byte[] result = md5.ComputeHash(bytes);
			md5.Dispose();
			StringBuilder sb = new StringBuilder();

			//Build the string.
			for (int i = 0; i < result.Length; i++)
			{
				// "x2" turns the 16 MD5 bytes into 32 lowercase hex characters.
				sb.Append(result[i].ToString("x2"));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Generate MD5 from datetime, size.
		/// </summary>
		/// <param name="diritem">Diritem object to takein info from.</param>
		/// <returns>Built string of MD5 chars.</returns>
		public static string ComputeFingerprint(DirItem diritem)
		{
			// Only the listed modification time and size go in, so a remote change that keeps both
			// is not detected.
			return ComputeFingerprint(diritem.ModificationTime, diritem.Size);
		}

		/// <summary>
		/// Generate MD5 from file input.
		/// </summary>
		/// <param name="inputFilepath">Filepath to take the content from.</param>
		/// <returns>Built string of MD5 chars, or an empty string if the file could not be read.</returns>
		public static string ComputeFileHash(string inputFilepath)
		{
			// This FileStream opens the file read-only and shares it with other programs. A
			// missing or exclusively locked file therefore ends in the catch, and the empty
			// string is recorded and compared like a real hash.
			try
			{
				//open file and make md5 encoder.
				FileStream file = new FileStream(inputFilepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				MD5 md5 = new MD5CryptoServiceProvider();

				//compute hash from file.
				byte[] result = md5.ComputeHash(file);
				md5.Dispose();
				file.Close();
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < result.Length; i++)
				{
					//add chars
					sb.Append(result[i].ToString("x2"));
				}
				return sb.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// List parent directories of local paths.
		/// </summary>
		/// <param name="paths">List of chosen paths to list.</param>
		/// <param name="basePath">Project base path.</param>
		/// <param name="bSubdirectories">Input flag to list subdirs.</param>
		/// <returns>Built aggregated list.</returns>
		public static List<string> CollectParentDirs(List<string> paths, string basePath, bool bSubdirectories)
		{
			//Allocate list.
			List<string> outP = new List<string>();

			//Use it to add an empty item, we always need it to list root path.
			outP.Add(String.Empty);

			//Loop given paths.
			foreach (string sPath in paths)
			{
				//Get name of directory.
				string sDir = System.IO.Path.GetDirectoryName(sPath);

				//Get the name of base path without filename.
				string sBase = System.IO.Path.GetDirectoryName(basePath + StringTable.ReadString(20669));

				//make an absolute path relative.
				sDir = sDir.Replace(sBase, String.Empty);

				//If we should take also subdirs for subdir, we need to split string into parts.
				//and build a part by part path, like a->a\b->a\b\c.
				//first split.
				if (bSubdirectories)
				{
					// Empty pieces are dropped, so a leading separator left after removing the
					// base path adds no empty part. Each prefix is added with a trailing
					// separator: part1 plus separator, then part1, separator, part2, separator,
					// and so on.
					string[] sDirParts = sDir.Split(new string[] { StringTable.ReadString(20669) }, StringSplitOptions.RemoveEmptyEntries);
					string buildPath = String.Empty;
					foreach (string part in sDirParts)
					{
						//build.
						buildPath += part;

						//if haven't added already, add to list.
						if (!outP.Contains(buildPath + StringTable.ReadString(20669)))
						{
							outP.Add(buildPath + StringTable.ReadString(20669));
						}
						buildPath += StringTable.ReadString(20669);
					}

				}

				//just add the best path available.
				else
				{
					// Root is already present as the empty first entry. Only the immediate parent
					// is added, not its ancestors.
					if (sDir != String.Empty)
					{
						if (!outP.Contains(sDir + StringTable.ReadString(20669)))
						{
							outP.Add(sDir + StringTable.ReadString(20669));
						}
					}
				}
			}
			// The empty string is always first and stands for the root.
			return outP;
		}

		/// <summary>
		/// List content of the given local files.
		/// </summary>
		/// <param name="paths">Paths of the files to list.</param>
		/// <param name="sProjectBasePath">Project base path to list from.</param>
		/// <returns>Built aggregated list, or null if cancelled.</returns>
		public static List<ResourceEntry2> ScanLocalFiles(List<string> paths, string sProjectBasePath)
		{
			//Allocate object.
			LocalScanArgs oArgs = new LocalScanArgs();
			oArgs.Paths = paths;
			oArgs.BasePath = sProjectBasePath;
			oArgs.Results = new List<ResourceEntry2>();

			//Show.
			if (WorkerDialog.ShowDialog(ImageResources.strStep1of3, ImageResources.strSyncGetLocalFiles, true, true, new DoWorkEventHandler(GetLocalFilesThread), oArgs))
			{

				return oArgs.Results;
			}
			else
			{
				// Callers must tell this null apart from an empty list.
				return null;
			}
		}

		/// <summary>
		/// List local files.
		/// </summary>
		/// <param name="sender">object sent.</param>
		/// <param name="e">EventArguments.</param>
		private static void GetLocalFilesThread(object sender, DoWorkEventArgs e)
		{
			//build list.
			LocalScanArgs oRet = e.Argument as LocalScanArgs;
			// Progress is rounded per file, e.g. 1 of 3 files reports 33.
			int iCount = 0;
			foreach (string sPath in oRet.Paths)
			{
				//handle cancel.
				if ((sender as BackgroundWorker).CancellationPending)
				{
					e.Cancel = true;
					break;
				}
				else
				{
					//do stuff.
					iCount++;
					ResourceEntry2 oTmp = new ResourceEntry2();
					string sBase = System.IO.Path.GetDirectoryName(oRet.BasePath + StringTable.ReadString(20669));
					// Stripping the base plus separator leaves the relative path. It must equal
					// the Tag built for the remote file, or GetItemFromPath cannot pair them.
					oTmp.Tag = sPath.Replace(sBase + StringTable.ReadString(20669), String.Empty);
					oTmp.Name = ComputeFileHash(sPath);
					oRet.Results.Add(oTmp);

					(sender as BackgroundWorker).ReportProgress((int)Math.Round(((double)iCount / (double)oRet.Paths.Count) * 100));
				}
			}
		}

		/// <summary>
		/// From FTP content we create list.
		/// </summary>
		/// <param name="items">Items content.</param>
		/// <param name="sPath">Path of items.</param>
		public static List<ResourceEntry2> CollectRemoteFiles(DirItemsCollection items, string sPath)
		{
			List<ResourceEntry2> oTempList = new List<ResourceEntry2>();
			foreach (DirItem oItem in items)
			{
				if (oItem.Type == DirItemTypes.File)
				{
					ResourceEntry2 oTmpSyncItem = new ResourceEntry2();
					// TrimStart removes the leading '\' so the result is relative like local Tags;
					// on Windows Path.Combine joins with '\'.
					oTmpSyncItem.Tag = System.IO.Path.Combine(sPath.TrimStart('\\'), oItem.Name);
					// Remote entries carry only Path, the fingerprint; Name stays null.
					oTmpSyncItem.Path = SyncPlanner.ComputeFingerprint(oItem);
					oTempList.Add(oTmpSyncItem);
				}
			}
			return oTempList;
		}

		/// <summary>
		/// Get the aggregated list of remote files.
		/// </summary>
		/// <param name="ftpDLX">FtpDLX object to use for retrieval.</param>
		/// <param name="paths">Paths to list.</param>
		/// <returns>Aggregated list of data, or null if cancelled.</returns>
		public static List<ResourceEntry2> ScanRemoteFiles(FtpDLX ftpDLX, List<string> paths)
		{
			//The FTP obect.
			RemoteScanArgs oArgs = new RemoteScanArgs();
			oArgs.Connection = ftpDLX;
			oArgs.RemotePaths = paths;
			oArgs.Results = new List<ResourceEntry2>();

			if (WorkerDialog.ShowDialog(ImageResources.strStep2of3, ImageResources.strSyncGetRemoteFiles, true, true, new DoWorkEventHandler(GetRemoteFilesThread), oArgs))
			{
				return oArgs.Results;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Get the aggregated list of remote files.
		/// </summary>
		/// <param name="sender">Object sent.</param>
		/// <param name="e">EventArguments.</param>
		private static void GetRemoteFilesThread(object sender, DoWorkEventArgs e)
		{

			//build a list of list entries.
			RemoteScanArgs oRet = e.Argument as RemoteScanArgs;
			int iCount = 0;
			string sRemoteBasePath = oRet.Connection.RemotePath;

			//go through paths.
			foreach (string sPath in oRet.RemotePaths)
			{
				//Handle cancel.
				if ((sender as BackgroundWorker).CancellationPending)
				{
					e.Cancel = true;
					break;
				}
				else
				{
					//Do stuff.
					iCount++;
					// A path skipped because the connection is not Ready, or whose listing throws,
					// adds no entries and reports no progress. BuildActions then sees its recorded
					// files as absent from provider2.
					if (oRet.Connection.State == States.Ready)
					{
						try
						{
							string sRemotePath = sRemoteBasePath.TrimEnd(StringTable.ReadString(20672).ToCharArray()) + sPath;
							sRemotePath = sRemotePath.Replace(StringTable.ReadString(20669), StringTable.ReadString(11031));
							if (!sRemotePath.EndsWith(StringTable.ReadString(11031)))
							{
								sRemotePath += StringTable.ReadString(11031);
							}
							oRet.Connection.ListDir(sRemotePath);
							List<ResourceEntry2> oMeta = CollectRemoteFiles(oRet.Connection.DirItems, sPath);
							if (oMeta.Count > 0)
							{
								oRet.Results.AddRange(oMeta);
							}
							(sender as BackgroundWorker).ReportProgress((int)Math.Round(((double)iCount / (double)oRet.RemotePaths.Count) * 100));
						}
						catch
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Check the dirs of a file path, and create dirs if they dont exist.
		/// </summary>
		/// <param name="ftpDLX">FtpDLX object to use for creation.</param>
		/// <param name="sFile">Paths to create usually file with paths.</param>
		public static void EnsureRemoteDirs(FtpDLX ftpDLX, string sFile)
		{
			// Returns without error unless the connection is Ready.
			if (ftpDLX.State != States.Ready)
			{
				return;
			}

			// A path not ending in the separator is cut after its last separator, dropping the
			// file name. With no separator it becomes empty and nothing is created.
			if (sFile.LastIndexOf(StringTable.ReadString(11031)) != (sFile.Length - 1))
			{
				sFile = sFile.Remove(sFile.LastIndexOf(StringTable.ReadString(11031)) + 1);
			}

			string[] sPathsUp = sFile.Split(new string[] { StringTable.ReadString(11031) }, StringSplitOptions.RemoveEmptyEntries);
			string sBuiltPath = string.Empty;
			// Directories are checked and made parent-first, one level at a time, each built from
			// the root with a leading separator. Any CheckDir exception counts as absence; a
			// MakeDir failure propagates.
			for (int i = 0; i < sPathsUp.Length; i++)
			{

				//build.
				sBuiltPath = sBuiltPath + StringTable.ReadString(11031) + sPathsUp[i];

				//try to create.
				try
				{
					//is existant
					ftpDLX.CheckDir(sBuiltPath);
				}
				catch
				{
					//is not there.
					ftpDLX.MakeDir(sBuiltPath);
				}
			}
		}

		/// <summary>
		/// Add parent path of the file to the list.
		/// </summary>
		/// <param name="oList">List to add to.</param>
		/// <param name="sIn">Path to take and build a parent on.</param>
		public static void AddParentPath(List<string> oList, string sIn)
		{
			sIn = sIn.Replace(StringTable.ReadString(20669), StringTable.ReadString(11031));

			// The last segment is dropped without keeping a trailing separator, unlike
			// CollectParentDirs. A name with no separator maps to the empty root entry.
			if (sIn.LastIndexOf(StringTable.ReadString(11031)) != -1)
			{
				sIn = sIn.Remove(sIn.LastIndexOf(StringTable.ReadString(11031)));
			}
			else
			{
				sIn = string.Empty;
			}

			if (!oList.Contains(sIn))
			{
				oList.Add(sIn);
			}
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Arguments of the local file scan.
		/// </summary>
		public class LocalScanArgs
		{
			public List<ResourceEntry2> Results;
			public List<string> Paths;
			public string BasePath;

			public LocalScanArgs()
			{
			}
		}

		/// <summary>
		/// Arguments of the remote file scan.
		/// </summary>
		public class RemoteScanArgs
		{
			public List<ResourceEntry2> Results;
			public List<string> RemotePaths;
			public FtpDLX Connection;

			public RemoteScanArgs()
			{
			}
		}

		#endregion
	}
}
