using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Server.Plugins;
using Attribute = Quantum.Entities.Attribute;

namespace Quantum.Server.Plugin.Example
{
	/// <summary>
	///		<h3>List Values Mirror Sample Plug-in</h3>
	///		<p>
	///			The <see cref="ListValuesMirrorPlugin"/> sample plug-in demonstrates how to synchronize your team
	///			server's API-managed list metadata (e.g. names and values of list attributes and notes and names of
	///			list values) with a directory on disk, up- and down-synchronizing external changes to directory
	///			contents with API-managed list metadata.
	///		</p>
	/// </summary>
	/// <remarks>
	///		The code for this sample is heavily commented, and explains not only the Plug-In API, but also demonstrates
	///		how to use the Plug-In API to implement real plug-in functionality.
	/// </remarks>
	[PluginDetails ("{EC86E82A-6359-4293-B3DC-20BBAA078E8F}", "List Values Mirror Plug-in", "Synchronizes each of the team's list properties with a directory on disk")]
	public class ListValuesMirrorPlugin
		: Quantum.Server.Plugins.Plugin
	{
		/// <summary>
		///		Gets the details (directory, file, attribute and enumeration value identifiers, and file contents) from file system entries.
		/// </summary>
		/// <param name="teamDirectoryFullPath">
		///		The team data directory path.
		/// </param>
		/// <param name="changedEntryFullPath">
		///		The changed entry path.
		/// </param>
		/// <returns>
		///		The tuple: attribute directory, attribute's ID, text file, isAttributeName, isAttributeNotes, enumeration value's ID, and content.
		/// </returns>
		private static async Task<(DirectoryInfo dir, Guid attributeId, FileInfo file, bool isAttributeName, bool isAttributeNotes, Guid enumerationValueId, string content)> GetFileSystemEntryDetailsAsync (string teamDirectoryFullPath, string changedEntryFullPath)
		{
			DirectoryInfo directory = null;
			FileInfo file = null;
			var attributeId = Guid.Empty;
			var enumerationValueId = Guid.Empty;
			var isAttributeName = false;
			var isAttributeNotes = false;
			string fileContents = null;

			// read from local file, if valid path
			if (changedEntryFullPath.Length > teamDirectoryFullPath.Length)
			{
				// Skip the team directory path and the one separator after it, so the pattern sees
				// only "attributeId" or "attributeId\file.txt". Any deeper path fails the match
				// and the entry is treated as unrelated.
				var match = changedEntryRelativePathPattern.Match (changedEntryFullPath.Substring (teamDirectoryFullPath.Length + 1));
				if (match.Success)
				{
					var textFileNameGroup = match.Groups ["textFileName"];
					if (textFileNameGroup.Success)
					{
						file = new FileInfo (changedEntryFullPath);
						// A text file's attribute ID comes from its parent folder's name. The
						// pattern has already checked that name, so this parse does not throw for
						// matched paths.
						attributeId = Guid.Parse (file.Directory.Name);
						var type = textFileNameGroup.Value;
						isAttributeName = type.Equals ("Name", StringComparison.OrdinalIgnoreCase);
						if (!isAttributeName)
						{
							isAttributeNotes = type.Equals ("Notes", StringComparison.OrdinalIgnoreCase);
							if (!isAttributeNotes)
							{
								// Only a GUID text file name gets here, because the pattern allows
								// nothing but Name, Notes or a GUID before ".txt".
								enumerationValueId = Guid.Parse (type);
							}
						}
						// A deleted or renamed-away file no longer exists. It still yields its IDs
						// and flags, with null contents, so callers can tell which item lost its
						// file.
						if (File.Exists (changedEntryFullPath))
						{
							// The read can collide with the writer that raised the event. An
							// IOException is passed on to the caller, which then drops the
							// event.
							using (var textReader = new StreamReader (changedEntryFullPath))
							{
								fileContents = await textReader.ReadToEndAsync ().ConfigureAwait (continueOnCapturedContext: false);
								// When a file is read, the directory slot stays null. Only the
								// directory branch below sets it.
								return (directory, attributeId, file, isAttributeName, isAttributeNotes, enumerationValueId, fileContents);
							}
						}
					}
					else
					{
						// A matched path with no file part is an attribute directory. It may no
						// longer exist, as with a deleted or renamed-away directory.
						directory = new DirectoryInfo (changedEntryFullPath);
						attributeId = Guid.Parse (directory.Name);
					}
				}
			}

			// Unmatched or too-short paths return empty GUIDs, null entries and null contents.
			// Callers treat Guid.Empty as "not ours".
			return (directory, attributeId, file, isAttributeName, isAttributeNotes, enumerationValueId, fileContents);
		}

		/// <summary>
		///		Gets whether or not a given file system info key as a valid ID.
		/// </summary>
		/// <param name="tuple">
		///		The file system info and its key.
		/// </param>
		/// <returns>
		///		Whether or not the file system info key is valid.
		/// </returns>
		private static bool IsFileSystemInfoKeyValid ((FileSystemInfo fileSystemInfo, Guid key) tuple) => tuple.key != default (Guid);

		/// <summary>
		///		Loads attribute details from the given directory.
		/// </summary>
		/// <returns>
		///		The tuple: name, notes, and dictionary of enumerations keyed by ID.
		/// </returns>
		private static async Task<(string name, string notes, IReadOnlyDictionary<Guid, AttributeCorrelation<EnumerationValue>> enumerationValues)> LoadAttributeAsync (Guid attributeId, DirectoryInfo directory)
		{
			// Name and notes stay null when their files are missing, which means "no name" or "no
			// notes" rather than an empty string.
			string name = null,
				notes = null;
			var enumerationValues = new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> ();

			// The name checks below ignore case, so "NAME.TXT" also counts. The null checks keep
			// the first match if several files differ only in case.
			foreach (var file in directory.GetFiles ("*.txt"))
			{
				if (file.Name.Equals ("Name.txt", StringComparison.OrdinalIgnoreCase) && name == null)
				{
					using (var reader = new StreamReader (file.FullName))
					{
						name = await reader.ReadToEndAsync ().ConfigureAwait (false);
					}
				}
				else if (file.Name.Equals ("Notes.txt", StringComparison.OrdinalIgnoreCase) && notes == null)
				{
					using (var reader = new StreamReader (file.FullName))
					{
						notes = await reader.ReadToEndAsync ().ConfigureAwait (false);
					}
				}
				else
				{
					// File names that are not GUIDs are skipped. A duplicate ID in another
					// spelling, such as braced and unbraced forms, keeps the first file read.
					if (Guid.TryParse (file.Name.Substring (0, file.Name.Length - file.Extension.Length), out var enumerationValueId) && !enumerationValues.ContainsKey (enumerationValueId))
					{
						using (var reader = new StreamReader (file.FullName))
						{
							// Each value is tied to the directory's attribute ID, whatever
							// attribute the server last had it under.
							enumerationValues.Add (enumerationValueId, new AttributeCorrelation<EnumerationValue> (attributeId, new EnumerationValue (await reader.ReadToEndAsync ().ConfigureAwait (false))));
						}
					}
				}
			}

			return (name, notes, enumerationValues);
		}

		/// <summary>
		///		Converts a key/value pair into a tuple.
		/// </summary>
		/// <param name="keyValuePair">
		///		The key/value pair.
		/// </param>
		private static (TKey key, TValue value) SelectKeyValueTuple<TKey, TValue> (KeyValuePair<TKey, TValue> keyValuePair) => (keyValuePair.Key, keyValuePair.Value);

		/// <summary>
		///		Converts the collection of files by ID.
		/// </summary>
		/// <param name="dictionary">
		///		The dictionary of files, keyed by ID.
		/// </param>
		private static IEnumerable<(Guid id, FileInfo file)> SelectManyFiles (Dictionary<Guid, FileInfo> dictionary) => dictionary.Select (SelectKeyValueTuple);

		/// <summary>
		///		Selects the tuple's key.
		/// </summary>
		/// <returns>
		///		The tuple's key.
		/// </returns>
		private static TKey SelectTupleKey<TKey, TValue> ((TKey key, TValue value) tuple) => tuple.key;

		/// <summary>
		///		Selects the tuple's value.
		/// </summary>
		/// <returns>
		///		The tuple's value.
		/// </returns>
		private static TValue SelectTupleValue<TKey, TValue> ((TKey key, TValue value) tuple) => tuple.value;

		/// <summary>
		///		Selects a file system entry's GUID key.
		/// </summary>
		/// <param name="fileSystemInfo">
		///		The file system info.
		/// </param>
		/// <returns>
		///		The file system entry's GUID key.
		/// </returns>
		private static Guid SelectFileSystemInfoKey (FileSystemInfo fileSystemInfo) => Guid.Parse (fileSystemInfo.Name.Substring (0, fileSystemInfo.Name.Length - fileSystemInfo.Extension.Length));

		/// <summary>
		///		Selects a file system entry's GUID key.
		/// </summary>
		/// <param name="tuple">
		///		The tuple.
		/// </param>
		/// <returns>
		///		The file system entry's GUID key.
		/// </returns>
		private static Guid SelectFileSystemInfoKey ((FileSystemInfo fileSystemInfo, Guid key) tuple) => tuple.key;

		/// <summary>
		///		Selects a file system entry's file info value.
		/// </summary>
		/// <param name="tuple">
		///		The tuple.
		/// </param>
		/// <returns>
		///		The file system entry's file info value.
		/// </returns>
		private static FileInfo SelectFileSystemInfoValueAsFileInfo ((FileSystemInfo fileSystemInfo, Guid key) tuple) => (FileInfo)tuple.fileSystemInfo;

		/// <summary>
		///		Selects a file system info/key tuple.
		/// </summary>
		/// <param name="fileSystemInfo">
		///		The file system info.
		/// </param>
		/// <returns>
		///		The file system info/key tuple.
		/// </returns>
		private static (FileSystemInfo fileSystemInfo, Guid key) SelectFileSystemInfoAndKey (FileSystemInfo fileSystemInfo) => (fileSystemInfo, Guid.TryParse (fileSystemInfo.Name.Substring (0, fileSystemInfo.Name.Length - fileSystemInfo.Extension.Length), out var key) ? key : default (Guid));

		/// <summary>
		///		<para>
		///			Handles file system watcher events raised by <see cref="fileSystemWatcher"/>.
		///		</para>
		///		<para>
		///			If the given <paramref name="e"/>'s full path points to a text file in the plug-in data directory, then:
		///				<list type="bullet">
		///					<item>
		///						<term><see cref="WatcherChangeTypes.Changed"/></term>
		///						<description>
		///							If <see cref="FileSystemEventArgs.Name"/> is equal to <c>"Name.txt"</c>, and the file contents
		///							are not equal to the attribute's name, then a change set with an updated attribute name is 
		///							applied.
		///							If <see cref="FileSystemEventArgs.Name"/> is equal to <c>"Notes.txt"</c>, and the file contents
		///							are not equal to the attribute's notes, then a change set with updated attribute notes is 
		///							applied.
		///							If <see cref="FileSystemEventArgs.Name"/> is equal to an enumeration value's <see cref="Guid"/>,
		///							and the file contents are not equal to the enumeration value's name, then a change set with an
		///							updated enumeration value name is applied.
		///						</description>
		///					</item>
		///					<item>
		///						<term><see cref="WatcherChangeTypes.Created"/></term>
		///						<description>
		///							If <see cref="FileSystemEventArgs.Name"/> is equal to <c>"Name.txt"</c>, then a change set with
		///							an updated attribute name is applied.
		///							If <see cref="FileSystemEventArgs.Name"/> is equal to <c>"Notes.txt"</c>, then a change set
		///							with an updated attribute notes is applied.
		///							If <see cref="FileSystemEventArgs.Name"/> is equal to an enumeration value's <see cref="Guid"/>,
		///							then a change set with an updated enumeration value name is applied.
		///						</description>
		///					</item>
		///					<item>
		///						<term><see cref="WatcherChangeTypes.Deleted"/></term>
		///						<description>
		///							If <see cref="FileSystemEventArgs.Name"/> is equal to <c>"Name.txt"</c>, and
		///							<see cref="Attribute.Name"/> is not <c>null</c>, then a change set with a null attribute name is
		///							applied.
		///							If <see cref="FileSystemEventArgs.Name"/> is equal to <c>"Notes.txt"</c>, and
		///							<see cref="Attribute.Notes"/> is not <c>null</c>, then a change set with a null attribute notes is
		///							applied.
		///							If <see cref="FileSystemEventArgs.Name"/> is equal to an enumeration value's <see cref="Guid"/>,
		///							then a change set with a deleted enumeration value is applied.
		///						</description>
		///					</item>
		///					<item>
		///						<term><see cref="WatcherChangeTypes.Renamed"/></term>
		///						<description>
		///							If the <see cref="RenamedEventArgs.OldName"/> is equal to <c>"Name.txt"</c>, and
		///							<see cref="Attribute.Name"/> is not <c>null</c>, then a change set with a null attribute name is
		///							applied.
		///							If the <see cref="RenamedEventArgs.OldName"/> is equal to <c>"Notes.txt"</c>, and
		///							<see cref="Attribute.Notes"/> is not <c>null</c>, then a change set with a null attribute notes
		///							is applied.
		///							If the <see cref="RenamedEventArgs.OldName"/> is equal to an enumeration value's <see cref="Guid"/>
		///							, and <see cref="Frame.EnumerationValues"/> <see cref="IReadOnlyDictionary{TKey,TValue}"/>
		///							contains that enumeration value's <see cref="Guid"/>, then a change set with the enumeration
		///							value removed is applied.
		///							If the <see cref="RenamedEventArgs.Name"/> is equal to <c>"Name.txt"</c>, then a change set with
		///							an updated attribute name is applied.
		///							If the <see cref="RenamedEventArgs.Name"/> is equal to <c>"Notes.txt"</c>, then a change set
		///							with an updated attribute notes is applied.
		///							If the <see cref="RenamedEventArgs.Name"/> is equal to an enumeration value's <see cref="Guid"/>
		///							and <see cref="Frame.EnumerationValues"/> <see cref="IReadOnlyDictionary{TKey,TValue}"/> does not
		///							contain that enumeration value's <see cref="Guid"/>, then a change set with the enumeration value
		///							added is applied.
		///						</description>
		///					</item>
		///				</list>
		///		</para>
		///		<para>
		///			If the <paramref name="e"/>'s full path points to a attribute directory in the plug-in data directory,
		///			change events are ignored; a created directory is loaded as an attribute with its name, notes and
		///			enumeration values, and a deleted directory removes its attribute.
		///		</para>
		/// </summary>
		/// <param name="sender">
		///		The object sender.
		/// </param>
		/// <param name="e">
		///		The <see cref="FileSystemEventArgs"/> instance containing the event data.
		/// </param>
		private async void FileSystemWatcherEventHandler (object sender, FileSystemEventArgs e)
		{
			try
			{
				// Each write made by OnChangeSetAppliedAsync leaves a matching path and
				// change-type key. Removing it here swallows exactly one echo of the plug-in's own
				// write, so it is not sent back to the server. Change events on directories are
				// always dropped, because edits inside a folder also raise them.
				if (!ignoreFileSystemEvents.TryRemove ((e.FullPath, e.ChangeType), out var ignore) && (!Directory.Exists (e.FullPath) || e.ChangeType != WatcherChangeTypes.Changed))
				{
					// Events on the team directory itself, or on paths not below it, are ignored.
					if (e.FullPath.Length > teamDirectory.FullName.Length)
					{
						var (targetDirectory, targetAttributeId, _, targetIsAttributeName, targetIsAttributeNotes, targetEnumerationValueId, targetFileContents) = await GetFileSystemEntryDetailsAsync (teamDirectory.FullName, e.FullPath).ConfigureAwait (false);
						// The snapshot is taken after the file is read. Comparisons run against
						// server state at that moment, not at the time of the event.
						var snapshot = await SnapshotAsync ().ConfigureAwait (false);
						var targetAttributeExists = snapshot.Attributes.TryGetValue (targetAttributeId, out var existingTargetAttribute);
						// For name and notes files, the value ID is Guid.Empty, so this lookup
						// simply fails.
						var targetEnumerationValueExists = snapshot.EnumerationValues.TryGetValue (targetEnumerationValueId, out var existingEnumerationValue);

						ChangeSet changeSet = null;

						if (e.ChangeType == WatcherChangeTypes.Changed)
						{
							// When the write made by OnChangeSetAppliedAsync lands after its
							// ignore key is used up, the contents already match, and no change set
							// is sent.
							if (targetIsAttributeName && targetFileContents != existingTargetAttribute?.Name)
							{
								changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (targetFileContents, existingTargetAttribute?.Notes, true) } }, null, null);
							}
							else if (targetIsAttributeNotes && targetFileContents != existingTargetAttribute?.Notes)
							{
								changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (existingTargetAttribute?.Name, targetFileContents, true) } }, null, null);
							}
							else if (targetEnumerationValueExists && targetFileContents != existingEnumerationValue?.CorrelatedEntity.Name)
							{
								changeSet = new ChangeSet (null, null, new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { { targetEnumerationValueId, new AttributeCorrelation<EnumerationValue> (targetAttributeId, new EnumerationValue (targetFileContents)) } });
							}
						}
						else if (e.ChangeType == WatcherChangeTypes.Created)
						{
							// create new attribute, or put data into new text file
							if (targetIsAttributeName)
							{
								changeSet = new ChangeSet
								(
									new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (targetFileContents, existingTargetAttribute?.Notes, true) } },
									null,
									null
								);
							}
							else if (targetIsAttributeNotes)
							{
								changeSet = new ChangeSet
								(
									new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (existingTargetAttribute?.Name, targetFileContents, true) } },
									null,
									null
								);
							}
							else if (targetEnumerationValueId != Guid.Empty)
							{
								changeSet = new ChangeSet
								(
									null,
									null,
									new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>
									{
										{
											targetEnumerationValueId,
											new AttributeCorrelation<EnumerationValue>
											(
												targetAttributeId,
												new EnumerationValue
												(
													targetFileContents
												)
											)
										}
									}
								);
							}
							else if (targetAttributeId != Guid.Empty)
							{
								var (name, notes, enumerations) = await LoadAttributeAsync (targetAttributeId, targetDirectory).ConfigureAwait (false);

								changeSet = new ChangeSet
								(
									new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (name, notes, true) } },
									null,
									enumerations
								);
							}
						}
						else if (e.ChangeType == WatcherChangeTypes.Deleted)
						{
							// delete attribute name, attribute notes, enumeration, or attribute
							if (targetIsAttributeName && existingTargetAttribute.Name != null)
							{
								changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (null, existingTargetAttribute?.Notes, true) } }, null, null);
							}
							else if (targetIsAttributeNotes && existingTargetAttribute.Notes != null)
							{
								changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (existingTargetAttribute?.Name, null, true) } }, null, null);
							}
							else if (targetEnumerationValueExists)
							{
								// The enumeration delete list is the tenth constructor argument,
								// and the attribute delete list is the eighth.
								changeSet = new ChangeSet (null, null, null, null, null, null, null, null, null, new[] { targetEnumerationValueId });
							}
							else if (targetAttributeExists)
							{
								changeSet = new ChangeSet (null, null, null, null, null, null, null, new[] { targetAttributeId });
							}
						}
						else if (e.ChangeType == (WatcherChangeTypes.Created | WatcherChangeTypes.Deleted))
						{
							// this example plugin doesn't handle combined created and deleted events, so we ignore them
						}
						else if (e is RenamedEventArgs renamedEventArgs)
						{
							var (oldTargetDirectory, oldTargetAttributeId, _, oldTargetIsAttributeName, oldTargetIsAttributeNotes, oldTargetEnumerationValueId, oldTargetFileContents) = await GetFileSystemEntryDetailsAsync (teamDirectory.FullName, renamedEventArgs.OldFullPath).ConfigureAwait (false);
							var oldTargetAttributeExists = snapshot.Attributes.TryGetValue (oldTargetAttributeId, out var oldExistingTargetAttribute);
							// The old path's file is gone, so oldTargetFileContents is always
							// null. The old IDs come from the path alone.
							var oldTargetEnumerationValueExists = snapshot.EnumerationValues.TryGetValue (oldTargetEnumerationValueId, out var oldExistingEnumerationValue);

							if (oldTargetAttributeId != Guid.Empty)
							{
								// remove just the attribute data that used to be there
								if (targetAttributeId == Guid.Empty || oldTargetAttributeId != targetAttributeId)
								{
									if (oldTargetIsAttributeName && oldExistingTargetAttribute.Name != null)
									{
										changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { oldTargetAttributeId, new Attribute (null, oldExistingTargetAttribute?.Notes, true) } }, null, null);
									}
									else if (oldTargetIsAttributeNotes && oldExistingTargetAttribute.Notes != null)
									{
										changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { oldTargetAttributeId, new Attribute (oldExistingTargetAttribute?.Name, null, true) } }, null, null);
									}
									else if (oldTargetEnumerationValueExists)
									{
										changeSet = new ChangeSet (null, null, null, null, null, null, null, null, null, new[] { oldTargetEnumerationValueId });
									}
									else if (oldTargetAttributeExists)
									{
										changeSet = new ChangeSet (null, null, null, null, null, null, null, new[] { oldTargetAttributeId });
									}
								}
								// the entry was renamed within the same attribute directory
								else if (oldTargetIsAttributeName && targetIsAttributeNotes)
								{
									changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { oldTargetAttributeId, new Attribute (null, targetFileContents, true) } }, null, null);
								}
								else if (oldTargetIsAttributeName && targetEnumerationValueId != Guid.Empty)
								{
									changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { oldTargetAttributeId, new Attribute (null, oldExistingTargetAttribute?.Notes, true) } }, null, new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { { targetEnumerationValueId, new AttributeCorrelation<EnumerationValue> (oldTargetAttributeId, new EnumerationValue (targetFileContents)) } });
								}
								else if (oldTargetIsAttributeNotes && targetIsAttributeName)
								{
									changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { oldTargetAttributeId, new Attribute (targetFileContents, null, true) } }, null, null);
								}
								else if (oldTargetIsAttributeNotes && targetEnumerationValueId != Guid.Empty)
								{
									changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { oldTargetAttributeId, new Attribute (oldExistingTargetAttribute?.Name, null, true) } }, null, new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { { targetEnumerationValueId, new AttributeCorrelation<EnumerationValue> (oldTargetAttributeId, new EnumerationValue (targetFileContents)) } });
								}
								else if (oldTargetEnumerationValueId != Guid.Empty && targetIsAttributeName)
								{
									// A value file renamed to Name.txt becomes the name, but the
									// value is not deleted, unlike the Notes case below.
									changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { oldTargetAttributeId, new Attribute (targetFileContents, null, true) } }, null, null);
								}
								else if (oldTargetEnumerationValueId != Guid.Empty && targetIsAttributeNotes)
								{
									changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { oldTargetAttributeId, new Attribute (oldExistingTargetAttribute?.Name, targetFileContents, true) } }, null, null, null, null, null, null, null, null, new[] { oldTargetEnumerationValueId });
								}
								else if (oldTargetIsAttributeName)
								{
									changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { oldTargetAttributeId, new Attribute (null, oldExistingTargetAttribute?.Notes, true) } }, null, null);
								}
								else if (oldTargetIsAttributeNotes)
								{
									changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { oldTargetAttributeId, new Attribute (oldExistingTargetAttribute?.Name, null, true) } }, null, null);
								}
								else if (oldTargetEnumerationValueId != Guid.Empty)
								{
									changeSet = new ChangeSet (null, null, null, null, null, null, null, null, null, new[] { oldTargetEnumerationValueId });
								}
								else if (targetIsAttributeName)
								{
									changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (targetFileContents, existingTargetAttribute?.Notes, true) } }, null, null);
								}
								else if (targetIsAttributeNotes)
								{
									changeSet = new ChangeSet (new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (existingTargetAttribute?.Name, targetFileContents, true) } }, null, null);
								}
								else if (targetEnumerationValueId != Guid.Empty)
								{
									changeSet = new ChangeSet (null, null, new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { { targetEnumerationValueId, new AttributeCorrelation<EnumerationValue> (targetAttributeId, new EnumerationValue (targetFileContents)) } });
								}
							}

							// setup new attribute data
							if (targetAttributeId != Guid.Empty && oldTargetAttributeId != targetAttributeId)
							{
								if (targetIsAttributeName)
								{
									changeSet = ChangeSet.Merge (changeSet, new ChangeSet (new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (targetFileContents, existingTargetAttribute?.Notes, true) } }, null, null));
								}
								else if (targetIsAttributeNotes)
								{
									changeSet = ChangeSet.Merge (changeSet, new ChangeSet (new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (existingTargetAttribute?.Name, targetFileContents, true) } }, null, null));
								}
								else if (targetEnumerationValueId != Guid.Empty)
								{
									changeSet = ChangeSet.Merge (changeSet, new ChangeSet (null, null, new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { { targetEnumerationValueId, new AttributeCorrelation<EnumerationValue> (targetAttributeId, new EnumerationValue (targetFileContents)) } }));
								}
								else if (targetAttributeId != Guid.Empty)
								{
									var (name, notes, enumerations) = await LoadAttributeAsync (targetAttributeId, targetDirectory).ConfigureAwait (false);

									changeSet = ChangeSet.Merge (changeSet, new ChangeSet (new Dictionary<Guid, Attribute> { { targetAttributeId, new Attribute (name, notes, true) } }, null, enumerations));
								}
							}
						}
						else
						{
							// Change type values other than the four single kinds and
							// Created|Deleted are not expected from FileSystemWatcher.
							throw new NotSupportedException ();
						}

						if (changeSet != null)
						{
							// No change set is sent when nothing differs or nothing applies.
							await ApplySignedChangesAsync (SignChanges (changeSet)).ConfigureAwait (continueOnCapturedContext: false);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		///		<para>
		///			Overrides <see cref="Quantum.Server.Plugins.Plugin.OnChangeSetAppliedAsync"/>.
		///		</para>
		///		<para>
		///			The <see cref="ChangeSet"/> is handled in two stages:
		///		</para>
		///		<para>
		///			Stage 1: For each created or updated attribute and enumeration value indicated, the corresponding
		///			file system entry or entries are created or updated on disk.
		///		</para>
		///		<para>
		///			Stage 2: For each deleted attribute and enumeration value indicated, the corresponding file system
		///			entry or entries are removed from disk.
		///		</para>
		/// </summary>
		/// <param name="originalState">
		///		The original state.
		/// </param>
		/// <param name="changesApplied">
		///		The changes applied.
		///	</param>
		public override async Task<ChangeSet> OnChangeSetAppliedAsync (IndexedFrame originalState, ChangeSet changesApplied, ChangeSet inScopeChangesApplied)
		{
			// FileSystemWatcherEventHandler ignores change events for attribute directories; OnChangeSetAppliedAsync
			// creates and deletes those directories.

			// ensure the data directories exist

			pluginDirectory.Refresh ();
			// The folders may have been removed by hand since loading. DirectoryInfo caches
			// Exists, hence the Refresh before each check.
			if (!pluginDirectory.Exists)
			{
				pluginDirectory.Create ();
			}

			teamDirectory.Refresh ();
			if (!teamDirectory.Exists)
			{
				teamDirectory.Create ();
			}

			var attributeDirectoriesById = teamDirectory.GetDirectories ().ToDictionary (SelectFileSystemInfoKey);

			// create and opulate new attribute directories, and update attribute name and notes text files

			foreach (var attributePair in changesApplied.CreateOrUpdateAttributes ?? Enumerable.Empty<KeyValuePair<Guid, Attribute>> ())
			{
				var attributeId = attributePair.Key;
				var attribute = attributePair.Value;

				if (!attributeDirectoriesById.TryGetValue (attributeId, out var attributeDirectory))
				{
					// in this example plug-in, avoid creating attribute directories for existing attributes whose
					// name and notes are unchanged or null

					if (originalState.Attributes.TryGetValue (attributeId, out var originalAttribute) && (attribute.Name == originalAttribute.Name || attribute.Name == null) && (attribute.Notes == originalAttribute.Notes || attribute.Notes == null))
					{
						continue;
					}

					attributeDirectory = new DirectoryInfo (Path.Combine (teamDirectory.FullName, attributeId.ToString ("N")));
					// Added to the map so the enumeration and delete passes below find directories
					// created in this call.
					attributeDirectoriesById.Add (attributeId, attributeDirectory);

					if (!attributeDirectory.Exists)
					{
						// The ignore key is registered before the write, so the watcher event
						// cannot arrive before it.
						ignoreFileSystemEvents.TryAdd ((attributeDirectory.FullName, WatcherChangeTypes.Created), true);
						attributeDirectory.Create ();
					}
				}

				var attributeNameFilePath = Path.Combine (attributeDirectory.FullName, "Name.txt");
				var attributeNameFileExists = File.Exists (attributeNameFilePath);
				if (attribute.Name == null && attributeNameFileExists)
				{
					// don't need to ignore changed event, as file system watcher ignores directory changes
					ignoreFileSystemEvents.TryAdd ((attributeNameFilePath, WatcherChangeTypes.Deleted), true);
					File.Delete (attributeNameFilePath);
				}
				else if (attribute.Name != null)
				{
					if (!attributeNameFileExists)
					{
						// A new file raises Created and then usually Changed, so both keys are
						// added. If only one event fires, the other key stays and swallows a later
						// user edit of the same kind.
						ignoreFileSystemEvents.TryAdd ((attributeNameFilePath, WatcherChangeTypes.Created), true);
					}
					ignoreFileSystemEvents.TryAdd ((attributeNameFilePath, WatcherChangeTypes.Changed), true);
					using (var writer = new StreamWriter (Path.Combine (attributeDirectory.FullName, "Name.txt"), false))
					{
						await writer.WriteAsync (attribute.Name).ConfigureAwait (false);
					}
				}

				var attributeNotesFilePath = Path.Combine (attributeDirectory.FullName, "Notes.txt");
				var attributeNotesFileExists = File.Exists (attributeNotesFilePath);
				if (attribute.Notes == null && attributeNotesFileExists)
				{
					// don't need to ignore changed event, as file system watcher ignores directory changes
					ignoreFileSystemEvents.TryAdd ((attributeNotesFilePath, WatcherChangeTypes.Deleted), true);
					File.Delete (attributeNotesFilePath);
				}
				else if (attribute.Notes != null)
				{
					if (!attributeNotesFileExists)
					{
						ignoreFileSystemEvents.TryAdd ((attributeNotesFilePath, WatcherChangeTypes.Created), true);
					}
					ignoreFileSystemEvents.TryAdd ((attributeNotesFilePath, WatcherChangeTypes.Changed), true);
					using (var writer = new StreamWriter (attributeNotesFilePath, false))
					{
						await writer.WriteAsync (attribute.Notes).ConfigureAwait (false);
					}
				}
			}

			// create/update and populate new enumeration files, for each updated or new attribute

			var enumerationValueFilesByIdByAttributeId = new Dictionary<Guid, Dictionary<Guid, FileInfo>> ();

			foreach (var enumerationValuePair in changesApplied.CreateOrUpdateEnumerationValues ?? Enumerable.Empty<KeyValuePair<Guid, AttributeCorrelation<EnumerationValue>>> ())
			{
				var enumerationValueId = enumerationValuePair.Key;
				var enumeration = enumerationValuePair.Value;
				var attributeId = enumeration.AttributeId;
				// Throws KeyNotFoundException when the value's attribute has no directory. This
				// happens for attributes the first pass skipped or never mirrored.
				var attributeDirectory = attributeDirectoriesById [attributeId];

				if (!enumerationValueFilesByIdByAttributeId.TryGetValue (attributeId, out var enumerationValueFilesById))
				{
					// Files are listed lazily, once per attribute, and reused by later values and
					// by the delete pass.
					enumerationValueFilesById = attributeDirectory.GetFiles ().Select (SelectFileSystemInfoAndKey).Where (IsFileSystemInfoKeyValid).ToDictionary (SelectFileSystemInfoKey, SelectFileSystemInfoValueAsFileInfo);
					enumerationValueFilesByIdByAttributeId.Add (attributeId, enumerationValueFilesById);
				}

				if (!enumerationValueFilesById.TryGetValue (enumerationValueId, out var enumerationValueFile))
				{
					// A value file that is new to the map goes into the attribute's directory
					// under the ID's 32-digit "N" form.
					enumerationValueFile = new FileInfo (Path.Combine (attributeDirectory.FullName, $"{enumerationValueId:N}.txt"));
					enumerationValueFilesById.Add (enumerationValueId, enumerationValueFile);
				}

				if (!enumerationValueFile.Exists)
				{
					ignoreFileSystemEvents.TryAdd ((enumerationValueFile.FullName, WatcherChangeTypes.Created), true);
				}
				ignoreFileSystemEvents.TryAdd ((enumerationValueFile.FullName, WatcherChangeTypes.Changed), true);
				using (var writer = new StreamWriter (enumerationValueFile.FullName, false))
				{
					await writer.WriteAsync (enumeration.CorrelatedEntity.Name).ConfigureAwait (false);
				}
			}

			// delete removed enumeration files

			if (changesApplied.DeleteEnumerationValues?.Any () == true)
			{
				// not all files may be loaded

				foreach (var attributeDirectoryPair in attributeDirectoriesById)
				{
					var attributeId = attributeDirectoryPair.Key;
					var attributeDirectory = attributeDirectoryPair.Value;

					if (!enumerationValueFilesByIdByAttributeId.TryGetValue (attributeId, out var enumerationValueFilesById))
					{
						enumerationValueFilesById = attributeDirectory.GetFiles ().Select (SelectFileSystemInfoAndKey).Where (IsFileSystemInfoKeyValid).ToDictionary (SelectFileSystemInfoKey, SelectFileSystemInfoValueAsFileInfo);
						enumerationValueFilesByIdByAttributeId.Add (attributeId, enumerationValueFilesById);
					}
				}

				// ToDictionary throws if one value ID has files in two attribute directories.
				var allEnumerationValueFilesById = enumerationValueFilesByIdByAttributeId.Values.SelectMany (SelectManyFiles).ToDictionary (SelectTupleKey, SelectTupleValue);
				foreach (var enumerationValueId in changesApplied.DeleteEnumerationValues ?? Enumerable.Empty<Guid> ())
				{
					if (allEnumerationValueFilesById.TryGetValue (enumerationValueId, out var enumerationValueFile))
					{
						ignoreFileSystemEvents.TryAdd ((enumerationValueFile.FullName, WatcherChangeTypes.Deleted), true);
						enumerationValueFile.Delete ();
					}
				}
			}

			// delete attributes last, since the enumeration files live in directories named for the attribute ID

			foreach (var attributeId in changesApplied.DeleteAttributes ?? Enumerable.Empty<Guid> ())
			{
				if (attributeDirectoriesById.TryGetValue (attributeId, out var attributeDirectory))
				{
					ignoreFileSystemEvents.TryAdd ((attributeDirectory.FullName, WatcherChangeTypes.Deleted), true);
					attributeDirectory.Delete (true);
				}
			}

			// Whatever the base returns is handed back to the host.
			return await base.OnChangeSetAppliedAsync (originalState, changesApplied, inScopeChangesApplied).ConfigureAwait (false);
		}

		/// <summary>
		///		<para>
		///			Overrides <see cref="Quantum.Server.Plugins.Plugin.OnLoadedAsync"/> and performs any loading operations. Called by the
		///			hosting plug-in manager when the plug-in is activated.
		///		</para>
		///		<para>
		///			The team directory is cleared and filled with a directory for each enumeration attribute, holding
		///			its name, notes and enumeration values as text files.
		///		</para>
		///		<para>
		///			A <see cref="FileSystemWatcher"/> is installed in the plug-in team directory, and file system
		///			events are subscribed by the <see cref="FileSystemWatcherEventHandler"/> method.
		///		</para>
		/// </summary>
		public override async Task OnLoadedAsync ()
		{
			// ensure this plug-in's data directory exists in the local user data folder
			pluginDirectory = new DirectoryInfo (Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "PELDERIX Example List Values Mirror Plug-in"));
			if (!pluginDirectory.Exists)
			{
				pluginDirectory.Create ();
			}

			// Each team gets its own subfolder, named with the 32-digit "N" form of the team ID,
			// so plug-ins for several teams do not share files.
			teamDirectory = new DirectoryInfo (Path.Combine (pluginDirectory.FullName, TeamId.ToString ("N")));
			if (!teamDirectory.Exists)
			{
				teamDirectory.Create ();
			}
			// wipe out any residual data
			foreach (var fileSystemInfo in teamDirectory.GetFileSystemInfos ())
			{
				if (fileSystemInfo is DirectoryInfo directory)
				{
					directory.Delete (true);
				}
				else
				{
					fileSystemInfo.Delete ();
				}
			}

			var snapshot = await SnapshotAsync ().ConfigureAwait (false);
			foreach (var attributePair in snapshot.Attributes)
			{
				var attributeId = attributePair.Key;
				var attribute = attributePair.Value;

				// Only list attributes are mirrored. Attributes of other kinds get no folder,
				// which is why later writes can miss their directory.
				if (attribute.IsEnumeration)
				{
					var attributeDirectory = new DirectoryInfo (Path.Combine (teamDirectory.FullName, attributeId.ToString ("N")));

					attributeDirectory.Create ();
					if (attribute.Name != null)
					{
						using (var writer = new StreamWriter (Path.Combine (attributeDirectory.FullName, "Name.txt")))
						{
							await writer.WriteAsync (attribute.Name).ConfigureAwait (false);
						}
					}
					if (attribute.Notes != null)
					{
						using (var writer = new StreamWriter (Path.Combine (attributeDirectory.FullName, "Notes.txt")))
						{
							await writer.WriteAsync (attribute.Notes).ConfigureAwait (false);
						}
					}

					// Assumes every list attribute has an entry in this map. A missing key would
					// throw and fail loading.
					foreach (var enumerationValueId in snapshot.EnumerationValueIdsByAttributeId [attributeId])
					{
						using (var writer = new StreamWriter (Path.Combine (attributeDirectory.FullName, $"{enumerationValueId:N}.txt")))
						{
							await writer.WriteAsync (snapshot.EnumerationValues [enumerationValueId].CorrelatedEntity.Name).ConfigureAwait (false);
						}
					}
				}
			}

			// The watcher is attached only after the initial files are written, so building the
			// mirror raises no events and needs no ignore keys.
			fileSystemWatcher = new FileSystemWatcher (teamDirectory.FullName)
			{
				IncludeSubdirectories = true,
				NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime | NotifyFilters.Security
			};
			fileSystemWatcher.Changed += FileSystemWatcherEventHandler;
			fileSystemWatcher.Created += FileSystemWatcherEventHandler;
			fileSystemWatcher.Deleted += FileSystemWatcherEventHandler;
			fileSystemWatcher.Renamed += FileSystemWatcherEventHandler;

			fileSystemWatcher.EnableRaisingEvents = true;

			await base.OnLoadedAsync ().ConfigureAwait (false);
		}

		/// <summary>
		///		Overrides <see cref="Quantum.Server.Plugins.Plugin.OnUnloadingAsync"/> and performs any cleanup operations. Called by the
		///		hosting plug-in manager when the plug-in is deactivated.
		/// </summary>
		public override Task OnUnloadingAsync ()
		{
			// Raising stops before unsubscribing, but events already queued may still run the
			// handler after unloading.
			fileSystemWatcher.EnableRaisingEvents = false;
			fileSystemWatcher.Changed -= FileSystemWatcherEventHandler;
			fileSystemWatcher.Created -= FileSystemWatcherEventHandler;
			fileSystemWatcher.Deleted -= FileSystemWatcherEventHandler;
			fileSystemWatcher.Renamed -= FileSystemWatcherEventHandler;
			// The null-conditional comes too late, because the lines above already dereference the
			// watcher. It is only set by OnLoadedAsync.
			fileSystemWatcher?.Dispose ();

			return base.OnUnloadingAsync ();
		}

		/// <summary>
		///		Matches a changed entry's path relative to the team directory: an attribute directory, optionally
		///		followed by a name, notes, or enumeration value text file.
		/// </summary>
		private static readonly Regex changedEntryRelativePathPattern = new Regex (@"^(?<attributeId>{?[\da-f]{8}-?([\da-f]{4}-?){3}[\da-f]{12}}?)([/\\](?<textFileName>(Name|Notes|{?[\da-f]{8}-?([\da-f]{4}-?){3}[\da-f]{12}}?))\.txt)?$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

		/// <summary>
		///		Points to the plug-in data directory on disk, where subdirectories are created for each team that has a
		///		list values mirror plug-in. The subdirectories house lists that have changed, and files in those
		///		subdirectories represent the names of list values.
		/// </summary>
		/// <remarks>
		///		<see cref="DirectoryInfo.Refresh"/> needs to be called before accessing its various properties.
		/// </remarks>
		private DirectoryInfo pluginDirectory;

		/// <summary>
		///		Points to this team's data directory inside the plug-in data directory.
		/// </summary>
		private DirectoryInfo teamDirectory;

		private FileSystemWatcher fileSystemWatcher;

		/// <summary>
		///		Stores file system change events that should be ignored if they are raised by the this plug-in.
		/// </summary>
		private ConcurrentDictionary<(string path, WatcherChangeTypes wact), bool> ignoreFileSystemEvents = new ConcurrentDictionary<(string path, WatcherChangeTypes wact), bool> ();
	}
}
