/*
 * Runs the server as one process-wide instance that owns the OWIN web app (Web API, Swagger docs
 * and SignalR) and the flow stacks manager. StartAsync, StopAsync and ReloadConfigurationAsync
 * start, stop and restart these under one async lock. StartAsync loads configured plug-in types
 * once, then starts web services before the manager; stopping runs in the reverse order. While the
 * manager runs, a one-shot timer checks licenses against people online about once a minute and
 * restarts the manager when a check fails. The class also filters log entries by level and raises
 * them as events, can send crash reports in the background, and derives a hardware-based device
 * signature.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Quantum;
using Quantum.Server.Configuration;
using Quantum.Server.Docs;
using Quantum.Server.Plugins;
using Quantum.Transport;
using Microsoft.AspNet.SignalR;
using Microsoft.Owin.Cors;
using Microsoft.Owin.Hosting;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Nito.AsyncEx;
using Owin;
using Photon.Web.Api.Client;
using Swashbuckle.Application;
using Swashbuckle.Swagger;

namespace Quantum.Server
{
	public class Host : INotifyPropertyChanged {
		/// <summary>
		/// Serializes StartAsync, StopAsync and the restart part of ReloadConfigurationAsync so
		/// that start and stop sequences never interleave; AsyncLock is not reentrant, so no holder
		/// may call another method that takes it.
		/// </summary>
		readonly AsyncLock serviceControlAccess = new AsyncLock();
		/// <summary>
		/// Non-null exactly while web services run; IsRunning and the EndPoint setter both depend
		/// on this.
		/// </summary>
		private IDisposable OwinWebApp;
		
		/// <summary>
		/// Task rather than array so license verification runs in the background; LicenseCheckAsync
		/// awaits it, and LoadLicenses replaces it on each reload.
		/// </summary>
		private Task<Configuration.License[]> Licenses;
		/// <summary>
		/// One-shot timer created by StartPlexusAsync and disposed by StopPlexusAsync; it rearms
		/// itself only after a passing check.
		/// </summary>
		private Timer LicenseCheckTimer;

		/// <summary>
		/// Tracks whether SignalR's process-wide GlobalHost settings were applied, because
		/// ConfigureOwinApp runs again on every web services start.
		/// </summary>
		private static bool GlobalHostConfigured = false;

		/// <summary>
		/// Null until the first StartAsync finishes loading plug-ins, and never reassigned
		/// afterwards, so later config changes to plug-ins are not picked up.
		/// </summary>
		private IReadOnlyDictionary<Guid, Type> _PluginTypes;
		
		private bool _IsStartingOrStopping;
		
		/// <summary>
		/// Assigned once in the static constructor, which makes Host a process-wide singleton.
		/// </summary>
		public static Host Current { get; private set; }

		static Host() {
			// Lazy, so the WMI queries and hashing run only on first access, and the result is
			// then reused for the life of the process.
			DeviceSignature = new Lazy<string>(() => {
				JsonSerializer jsonSerializer = new JsonSerializer();

				StringBuilder sb;

				// Builds JSON from processor, baseboard, adapter and product-key values; the MAC
				// addresses are hex-encoded without dashes and sorted before joining, so adapter
				// enumeration order does not change the signature.
				using (StringWriter sw = new StringWriter(sb = new StringBuilder()))
					jsonSerializer.Serialize(sw, new {
						manufacturer = "WinNT",
						processorUniqueId = GetWmiIdentifier("Win32_Processor", "UniqueId"),
						processorId = GetWmiIdentifier("Win32_Processor", "ProcessorId"),
						processorName = GetWmiIdentifier("Win32_Processor", "Name"),
						processorManufacturer = GetWmiIdentifier("Win32_Processor", "Manufacturer"),
						processorMaxClockSpeed = GetWmiIdentifier("Win32_Processor", "MaxClockSpeed"),
						motherboardModel = GetWmiIdentifier("Win32_BaseBoard", "Model"),
						motherboardManufacturer = GetWmiIdentifier("Win32_BaseBoard", "Manufacturer"),
						motherboardName = GetWmiIdentifier("Win32_BaseBoard", "Name"),
						motherboardSerialNumber = GetWmiIdentifier("Win32_BaseBoard", "SerialNumber"),
						networkAdapters = String.Join("", NetworkInterface.GetAllNetworkInterfaces().Select(ni => BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes()).Replace("-", String.Empty)).OrderBy(hex => hex)),
						productKey = GetWmiIdentifier("SoftwareLicensingService", "OA3xOriginalProductKey")
					});

				// Hashes the UTF-8 JSON with SHA-256 and formats part of the digest as a grouped
				// key behind the fixed prefix.
				using (SHA256CryptoServiceProvider sccsp = new SHA256CryptoServiceProvider())
					return $"EPDS-{GenerateKeyFromHash(sccsp.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString())))}";
			});

			GlobalHostConfigured = false;

			// Creating the instance here runs its field initializers and constructor, so
			// Config.Current must be readable when the type is first touched.
			Current = new Host();

			// Looks for HostLoadedHandlerAttribute on every assembly loaded at this moment and
			// calls each named type's public static parameterless void OnHostLoaded; types without
			// such a method are skipped silently.
			foreach (var plha in AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetCustomAttributes<HostLoadedHandlerAttribute>().Select(hlha => new {Type = hlha.Type, Method = hlha.Type.GetMethods().FirstOrDefault(m => m.IsPublic && m.IsStatic && m.ReturnType == typeof(void) && m.Name == "OnHostLoaded" && m.GetParameters().Length == 0) })).Where(tm => tm.Method != null))
				plha.Method.Invoke(null, new Object[0]);
		}

		public static event EventHandler InstanceStarted;

		public static event EventHandler InstanceStopped;

		/// <summary>
		/// Treats bytes of the hash as one big number and writes its base-24 digits into 25
		/// characters, split into five groups of five by dashes.
		/// </summary>
		private static string GenerateKeyFromHash(byte[] hash) {
			// alphabet without any potentially ambiguous letters
			char[] alphabet = {
									 'B', 'C', 'D', 'F', 'G', 'H', 'J', 'K', 'M', 'P', 'Q', 'R', 'T', 'V', 'W', 'X', 'Y',
									 '2', '3', '4', '6', '7', '8', '9'
								};

			const int bytes = 15;

			// 29 characters, because 25 digits plus 4 dashes.
			char[] key = new char[29];

			System.Collections.ArrayList temp = new System.Collections.ArrayList();

			// Copies 16 hash bytes starting at index 2, but the division below reads only the
			// first 15 entries.
			for (int counter = 2; counter <= 17; counter++)
				temp.Add(hash[counter]);

			// Fills the key from the right end, so the least significant base-24 digit lands at
			// position 28.
			for (int counter = 28; counter >= 0; counter--) {
				// Positions 5, 11, 17 and 23 satisfy this (6, 12, 18 and 24 are multiples of 6)
				// and become dashes.
				if ((counter + 1) % 6 == 0)
					key[counter] = '-';
				else {
					int index = 0;

					// Long division of the whole number by 24, from temp[14] as the most
					// significant byte down to temp[0]; each quotient byte is written back, so the
					// next digit position divides the remaining value.
					for (int temp2 = bytes - 1; temp2 >= 0; temp2--) {
						// The carried remainder is under 24, so num stays below 24 × 256 and its
						// quotient fits in a byte.
						int num = index << 8 | (byte)temp[temp2];
						temp[temp2] = (byte)(num / 24);
						index = num % 24;
						// Only the remainder after the last byte matters; for example, if temp
						// held only 30 in temp[0], position 28 gets 30 mod 24 = 6, which is 'J',
						// and position 27 gets the quotient 1, which is 'C'.
						key[counter] = alphabet[index];
					}
				}
			}

			return new string(key);
		}


		/// <summary>
		/// Returns Detailed for an InvalidReconnectionException, either directly or as the
		/// InnerException of an AggregateException; anything else, including an exception raised
		/// while inspecting, yields Minimal.
		/// </summary>
		public static LoggingLevel GetUnhandledExceptionLoggingLevel(Exception ex) {
			try {
				return ex is InvalidReconnectionException || (ex is AggregateException a && (a.InnerException is InvalidReconnectionException || (a.InnerExceptions.Count == 1 && a.InnerExceptions[1] is InvalidReconnectionException))) ? Quantum.Server.LoggingLevel.Detailed : Quantum.Server.LoggingLevel.Minimal;
			} catch {
				return Quantum.Server.LoggingLevel.Minimal;
			}
		}

		public static Lazy<string> DeviceSignature { get; }

		private static string GetWmiIdentifier(string wmiClass, string wmiProperty, string wmiMustBeTrue) {
			string result = "";

			ManagementClass mc = new ManagementClass(wmiClass);

			ManagementObjectCollection moc = mc.GetInstances();

			foreach (ManagementObject mo in moc) {
				if ((mo[wmiMustBeTrue].ToString() == "True") && (result == "")) {
					try {
						result = mo[wmiProperty].ToString();
						break;
					} catch {
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the property of the first WMI instance whose value can be read and converted to
		/// a string; it returns an empty string when there are no instances or every read fails.
		/// </summary>
		private static string GetWmiIdentifier(string wmiClass, string wmiProperty) {
			string result = "";

			ManagementClass mc = new ManagementClass(wmiClass);

			ManagementObjectCollection moc = mc.GetInstances();

			// The empty-result check together with break stops at the first success; instances
			// that throw are skipped.
			foreach (ManagementObject mo in moc) {
				if (result == "") {
					try {
						result = mo[wmiProperty].ToString();
						break;
					} catch {
					}
				}
			}

			return result;
		}

		private string _EndPoint = $"http{(Config.Current.UseSsl ? "s" : String.Empty)}://{Config.Current.IpAddress}:{Config.Current.Port}";
		private LoggingLevel _LoggingLevel = Config.Current.LoggingLevel;
		
		/// <summary>
		/// Starts verifying licenses right away in the background, so the first license check does
		/// not have to load them itself.
		/// </summary>
		private Host() {
			LoadLicenses();
			FlowStacksManager = new Plexus();
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) {
			PropertyChanged?.Invoke(this, e);
		}
		
		private void OnPropertyChanged(string propertyName) {
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		public event EventHandler<EntryLoggedEventArgs> EntryLogged;

		protected virtual void OnEntryLogged(EntryLoggedEventArgs e) {
			EntryLogged?.Invoke(this, e);
		}

		public String EndPoint {
			get { return _EndPoint; }
			set {
				// WebApp.Start binds the address only when web services start, so a change is
				// allowed only while they are stopped.
				if (OwinWebApp != null)
					throw new InvalidOperationException("This property cannot be changed while Owin is running");
				_EndPoint = value;
				OnPropertyChanged("EndPoint");
			}
		}
		public IFlowStacksManager FlowStacksManager { get; }
		public LoggingLevel LoggingLevel { 
			get { return _LoggingLevel; }
			set {
				_LoggingLevel = value;
				OnPropertyChanged("LoggingLevel");
			}
		}

		internal IReadOnlyDictionary<Guid, Type> PluginTypes => _PluginTypes;

		/// <summary>
		/// True once StartAsync has assigned the plug-in dictionary, even if it is empty.
		/// </summary>
		public bool IsPluginLoadComplete => PluginTypes != null;

		public bool IsRunning => OwinWebApp != null;

		public bool IsStartingOrStopping {
			get { return _IsStartingOrStopping; }
			private set { _IsStartingOrStopping = value; OnPropertyChanged("IsStartingOrStopping"); }
		}

		/// <summary>
		/// Levels are compared so that lower values are more important; an entry is raised only
		/// when its level does not exceed the current LoggingLevel.
		/// </summary>
		public void Log(String text, LogEntryType type = LogEntryType.Info, LoggingLevel level = LoggingLevel.Normal) {
			// Zero or negative levels are rejected, so no entry can claim to be more important
			// than every threshold.
			if (level <= 0)
				throw new ArgumentOutOfRangeException(nameof(level));
			if (level <= _LoggingLevel)
				OnEntryLogged(new EntryLoggedEventArgs(text != null ? $"{text}" : null, type));
		}

		/// <summary>
		/// The compiler fills in the caller's file, member and line, so callers pass only the
		/// exception and an optional level.
		/// </summary>
		public void LogException(Exception ex, LoggingLevel level = LoggingLevel.Minimal, [CallerFilePath] String filePath = null, [CallerMemberName] String memberName = null, [CallerLineNumber] Int32 lineNumber = 0) {
			LogException($"Caught by {memberName} in \"{filePath}\" on line {lineNumber}.", ex, level);
		}

		/// <summary>
		/// Logs a warning with the exception details and, when error reporting is on and the level
		/// is Normal or more important, sends the same details to the support service from the
		/// thread pool without blocking the caller.
		/// </summary>
		public void LogException(String message, Exception ex, LoggingLevel level = LoggingLevel.Minimal) {
			String details = ex.GetDetails();

			Log(message + "\r\n\r\n" + details, LogEntryType.Warning, level);

			// Detailed and Diagnostic entries are never reported, even if they are logged.
			if (Quantum.Server.Configuration.Config.Current.ReportErrors && level <= LoggingLevel.Normal)
				ServerUtilities.OnThreadPool(async () => {
					try {
						Version version = Assembly.GetEntryAssembly().GetName().Version;

						using (Photon.Web.Api.Client.Proxy api = ServerUtilities.GetValdenoApi()) {
							Photon.Web.Api.Client.Support support = api.GetService<Photon.Web.Api.Client.Support>();

							await support.CrashAsync(new Photon.Web.Api.Client.CrashCaseDetails {
								Platform = "Windows",
								Project = "Grindstone 4",
								StackTrace = details,
								UserComment = $"Logged by {Quantum.Server.Configuration.Config.Current.ServiceMode}: {message}",
								Version = $"{version.Major}.{version.Minor} (Build {version.Build}.{version.Revision})"
							}).ConfigureAwait(false);
						}
					} catch (Exception ex2) {
						// A failed report is only logged through Log, not LogException, so it
						// cannot trigger another report.
						Log("An exception has occurred while reporting a logged exception.\r\n\r\n" + ex2.GetDetails(), LogEntryType.Warning, level);
					}
				});
		}

		/// <summary>
		/// Same flow as LogException, but the entry is logged as an error and the report carries no
		/// caller message.
		/// </summary>
		public void LogUnhandledException(Exception ex, LoggingLevel level = LoggingLevel.Minimal) {
			String details = ex.GetDetails();

			Log("An unhandled exception has occurred.\r\n\r\n" + details, LogEntryType.Error, level);

			if (Quantum.Server.Configuration.Config.Current.ReportErrors && level <= LoggingLevel.Normal)
				ServerUtilities.OnThreadPool(async () => {
					try {
						Version version = Assembly.GetEntryAssembly().GetName().Version;

						using (Photon.Web.Api.Client.Proxy api = ServerUtilities.GetValdenoApi()) {
							Photon.Web.Api.Client.Support support = api.GetService<Photon.Web.Api.Client.Support>();

							await support.CrashAsync(new Photon.Web.Api.Client.CrashCaseDetails {
								Platform = "Windows",
								Project = "Grindstone 4",
								StackTrace = details,
								UserComment = $"Unhandled by {Quantum.Server.Configuration.Config.Current.ServiceMode}",
								Version = $"{version.Major}.{version.Minor} (Build {version.Build}.{version.Revision})"
							}).ConfigureAwait(false);
						}
					} catch (Exception ex2) {
						Log("An exception has occurred while reporting an unhandled exception.\r\n\r\n" + ex2.GetDetails(), LogEntryType.Warning, level);
					}
				});
		}

		public void LogApiMethodInvocationStarted(HttpRequestMessage request, string controllerName, string controllerMethodName, object controllerMethodParameters = null) {
			// This check avoids the reflection and JSON serialization of parameters when the entry
			// would be dropped anyway; parameters are rendered as "Name: json" for each runtime
			// property of the passed object.
			if (_LoggingLevel >= LoggingLevel.Diagnostic)
				Log($"{request.GetOwinContext().Request.RemoteIpAddress}'s invoked {controllerName}.{controllerMethodName}{(controllerMethodParameters == null ? String.Empty : " with parameters " + String.Join(", ", controllerMethodParameters.GetType().GetRuntimeProperties().Select(p => p.Name + ": " + p.GetValue(controllerMethodParameters).ToJson())))}", LogEntryType.Info, LoggingLevel.Diagnostic);
		}

		public void LogApiMethodInvocationFailed(HttpRequestMessage request, string controllerName, string controllerMethodName, object controllerMethodParameters, Exception exception) {
			// Adds the exception details after the parameter list; the entry is built only when
			// the current level is at least Detailed.
			if (_LoggingLevel >= LoggingLevel.Detailed)
				Log($"{request.GetOwinContext().Request.RemoteIpAddress}'s invocation of {controllerName}.{controllerMethodName}{(controllerMethodParameters == null ? String.Empty : " with parameters " + String.Join(", ", controllerMethodParameters.GetType().GetRuntimeProperties().Select(p => p.Name + ": " + p.GetValue(controllerMethodParameters).ToJson())))} failed\r\n\r\n" + exception.GetDetails(), LogEntryType.Error, LoggingLevel.Diagnostic);
		}

		public void LogApiMethodInvocationFinished(HttpRequestMessage request, string controllerName, string controllerMethodName, object controllerMethodParameters, HttpStatusCode statusCode, object content = null) {
			if (_LoggingLevel >= LoggingLevel.Diagnostic)
				Log($"{request.GetOwinContext().Request.RemoteIpAddress}'s invocation of {controllerName}.{controllerMethodName}{(controllerMethodParameters == null ? String.Empty : " with parameters " + String.Join(", ", controllerMethodParameters.GetType().GetRuntimeProperties().Select(p => p.Name + ": " + p.GetValue(controllerMethodParameters).ToJson())))} finished with status code {(Int32)statusCode} ({statusCode})" + (content == null ? "" : " and content " + content.ToJson()), LogEntryType.Info, LoggingLevel.Diagnostic);
		}

		public void LogHubMethodInvocationStarted(string connectionId, string hubName, string hubMethodName, object hubMethodParameters) {
			if (_LoggingLevel >= LoggingLevel.Diagnostic)
				Log($"Client {connectionId} invoked {hubName}.{hubMethodName}{(hubMethodParameters == null ? String.Empty : " with parameters " + String.Join(", ", hubMethodParameters.GetType().GetRuntimeProperties().Select(p => p.Name + ": " + p.GetValue(hubMethodParameters).ToJson())))}", LogEntryType.Info, LoggingLevel.Diagnostic);
		}

		public void LogHubMethodInvocationFinished(string connectionId, string hubName, string hubMethodName, object hubMethodParameters, object hubMethodReturnValue, LogEntryType logEntryType) {
			if (_LoggingLevel >= LoggingLevel.Diagnostic)
				Log($"Client {connectionId}'s invocation of {hubName}.{hubMethodName}{(hubMethodParameters == null ? String.Empty : " with parameters " + String.Join(", ", hubMethodParameters.GetType().GetRuntimeProperties().Select(p => p.Name + ": " + p.GetValue(hubMethodParameters).ToJson())))} finished" + (hubMethodReturnValue == null ? "" : " and returned " + hubMethodReturnValue.ToJson()), logEntryType, LoggingLevel.Diagnostic);
		}

		public void LogHubEventBroadcast(string connectionId, string hubName, string hubEventName, object hubEventParameters = null) {
			if (_LoggingLevel >= LoggingLevel.Diagnostic)
				Log($"Client {connectionId} has been sent {hubName}.{hubEventName}{(hubEventParameters == null ? String.Empty : " with arguments " + String.Join(", ", hubEventParameters.GetType().GetRuntimeProperties().Select(p => p.Name + ": " + p.GetValue(hubEventParameters).ToJson())))}", LogEntryType.Info, LoggingLevel.Diagnostic);
		}

		public void RequireServiceMode(Quantum.Transport.ServiceMode serviceMode) {
			// Throws unless the configured service mode matches exactly, so callers can guard
			// mode-specific operations.
			if (Config.Current.ServiceMode != serviceMode)
				throw new InvalidServiceModeException(serviceMode);
		}

		private static void ConfigureOwinApp(IAppBuilder app) {
			Configuration.Config config = Configuration.Config.Current;

			// Allows cross-origin requests from any origin for the Web API and SignalR routes
			// registered below.
			app.UseCors(CorsOptions.AllowAll);

			HttpConfiguration httpConfig = new HttpConfiguration();

			// JSON responses use camelCase names and UTC dates, which matters to every client that
			// parses them.
			httpConfig.Formatters.JsonFormatter.SerializerSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
			httpConfig.Formatters.JsonFormatter.SerializerSettings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;

#pragma warning disable 0618
			httpConfig.MapHttpAttributeRoutes();
#pragma warning restore 618

			// Default leaves the Web API setting unchanged; only an explicit config value
			// overrides it.
			if (config.HttpConfigurationIncludeErrorDetailPolicy != IncludeErrorDetailPolicy.Default)
				httpConfig.IncludeErrorDetailPolicy = config.HttpConfigurationIncludeErrorDetailPolicy;

			app.UseWebApi(httpConfig);

			Assembly thisAssembly = Assembly.GetExecutingAssembly();

#pragma warning disable 618
			httpConfig.EnableSwagger("api/docs/{apiVersion}", c => {
				c.DocumentFilter<AlphabetizedDocumentFilter>();
#pragma warning restore 618
				// Groups operations by OperationGroupAttribute when an action or controller has
				// one; otherwise the controller name is used.
				c.GroupActionsBy(d => d.GetControllerAndActionAttributes<OperationGroupAttribute>().FirstOrDefault()?.GroupName ?? d.ActionDescriptor.ControllerDescriptor.ControllerName);
				c.IncludeXmlComments("Quantum.Server.xml");
				c.OrderActionGroupsBy(StringComparer.OrdinalIgnoreCase);
				c.OperationFilter<ExamplesOperationFilter>();
				c.SingleApiVersion("v1", "Grindstone Sync API")
					.Description("Allows third-party apps and services to interact with Grindstone Sync");
			})
			.EnableSwaggerUi("api/{*assetPath}", c => {
				c.CustomAsset("index", thisAssembly, "Quantum.Server.Docs.Index.html");
				c.InjectJavaScript(thisAssembly, "Quantum.Server.Docs.AdjustUi.js");
				c.DisableValidator();
			});

			// JavaScript proxies are disabled, so clients must build their own hub proxies; JSONP
			// and detailed errors are enabled.
			app.MapSignalR(new HubConfiguration {
				EnableDetailedErrors = true,
				EnableJSONP = true,
				EnableJavaScriptProxies = false
			});

			// GlobalHost is static, so the serializer registration and timeouts are applied only
			// on the first start in the process.
			if (!GlobalHostConfigured) {
				GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () => Utilities.DefaultJsonSerializer.Value);

				// With a debugger attached the timeouts are made very long, so stopping at
				// breakpoints does not disconnect clients.
				if (Debugger.IsAttached) {
					GlobalHost.Configuration.ConnectionTimeout = TimeSpan.FromHours(110.0);
					GlobalHost.Configuration.DisconnectTimeout = TimeSpan.FromHours(30.0);
					GlobalHost.Configuration.KeepAlive = TimeSpan.FromHours(10.0);
				} else
					GlobalHost.Configuration.DisconnectTimeout = TimeSpan.FromMinutes(1.0);
			}

			GlobalHostConfigured = true;
		}

		/// <summary>
		/// StopAsync takes the lock itself, so it is awaited before this method takes it; a running
		/// instance is therefore fully stopped first.
		/// </summary>
		public async Task StartAsync() {
			await StopAsync().ConfigureAwait(false);

			using (await serviceControlAccess.LockAsync().ConfigureAwait(false)) {
				if (!IsRunning) {
					IsStartingOrStopping = true;
					try {
						// Plug-ins load only once per process; later calls skip straight to
						// starting services.
						if (!IsPluginLoadComplete) {
							Config config = Config.Current;

							Type PluginType = typeof(Quantum.Server.Plugins.Plugin);

							Dictionary<Guid, Type> _PluginTypes = new Dictionary<Guid, Type>();

							// Entries with no listed plug-in types are skipped without checking
							// the file.
							foreach (PluginAssembly pa in config.PluginAssemblies)
								if (pa.PluginTypes.Count > 0) {
									// Relative paths resolve against the current directory, and
									// Assembly.LoadFile needs an absolute path.
									string path = Path.GetFullPath(pa.Path);

									if (!File.Exists(path)) {
										Log($"Could not locate plug-in assembly at path \"{pa.Path}\"", LogEntryType.Error);

										continue;
									}

									Assembly assembly;

									try {
										assembly = Assembly.LoadFile(path);
									} catch (Exception ex) {
										Log($"Couldn't load plug-in assembly at path \"{path}\"" + Environment.NewLine + Environment.NewLine + ex.GetDetails(), LogEntryType.Error);

										continue;
									}

									foreach (Quantum.Server.Configuration.PluginType pluginType in pa.PluginTypes)
										try {
											// GetType returns null for an unknown name, and
											// IsAssignableFrom(null) is false, so such an entry is
											// skipped without a log message.
											Type type = assembly.GetType(pluginType.TypeName);
											
											if (PluginType.IsAssignableFrom(type)) {
												PluginDetailsAttribute pluginDetails = type.GetCustomAttribute<PluginDetailsAttribute>();

												if (pluginDetails == null) {
													Log($"Plug-in \"{type.FullName}\" in assembly at path \"{path}\" is not decorated with PluginDetailsAttribute", LogEntryType.Error);

													continue;
												}

												if (pluginDetails.Id == Guid.Empty) {
													Log($"Plug-in \"{type.FullName}\" in assembly at path \"{path}\" is has invalid ID", LogEntryType.Error);

													continue;
												}

												// The first type to claim an ID keeps it; later ones
												// with the same ID are logged and skipped.
												if (_PluginTypes.ContainsKey(pluginDetails.Id)) {
													Log($"Plug-in \"{type.FullName}\" in assembly at path \"{path}\" is has ID that is already in use by another plug-in", LogEntryType.Error);

													continue;
												}

												_PluginTypes.Add(pluginDetails.Id, type);

												Log($"Loaded plug-in \"{pluginDetails.Name}\" ({type.FullName}) in assembly at path \"{pa.Path}\"", LogEntryType.Info, LoggingLevel.Detailed);
											}
										} catch (Exception ex) {
											Log($"Couldn't load plug-in \"{pluginType.TypeName}\" in assembly at path \"{path}\"" + Environment.NewLine + Environment.NewLine + ex.GetDetails(), LogEntryType.Error);
										}
								}

							// Stored as an immutable copy, so code that reads PluginTypes cannot
							// change it.
							this._PluginTypes = _PluginTypes.ToImmutableDictionary();

							OnPropertyChanged(new PropertyChangedEventArgs("IsPluginLoadComplete"));
						}

						// Web services start before the manager; if StartPlexusAsync throws, the
						// exception reaches the caller after the flag is reset and web services
						// stay up.
						StartWebServices();
						await StartPlexusAsync();
					} finally {
						IsStartingOrStopping = false;
					}
				}
			}
		}

		private void StartWebServices() {
			Log("Starting web services.", LogEntryType.Info, LoggingLevel.Detailed);

			// Binds the endpoint and runs ConfigureOwinApp for the new pipeline.
			OwinWebApp = WebApp.Start(_EndPoint, ConfigureOwinApp);

			Log("Started web services.", LogEntryType.Info, LoggingLevel.Detailed);
			
			// StartTime is tied to the web services rather than to the manager.
			StartTime = DateTime.UtcNow;

			OnPropertyChanged("IsRunning");

			InstanceStarted?.Invoke(this, new EventArgs());
		}
		
		private async Task StartPlexusAsync() {
			Log("Starting flow stacks manager.", LogEntryType.Info, LoggingLevel.Detailed);

			await FlowStacksManager.StartAsync().ConfigureAwait(false);

			// One minute after start the callback checks the seat count: the sum of online people
			// across all team transactors is compared with the license limits.
			LicenseCheckTimer = new Timer(async (state) => {
				// On failure the manager is restarted, which disposes this timer and creates a new
				// one, so the callback does not rearm itself.
				if (!await LicenseCheckAsync(async () => (await Utilities.WhenAll(await TeamTransactor.ById.Values.SelectAsync(async tt => (await tt.Task.ConfigureAwait(false)).CountPeopleOnlineAsync()).ConfigureAwait(false)).ConfigureAwait(false)).Sum(count => count)).ConfigureAwait(false)) {
					Log("A periodic license check just failed, so the internal engine will now be restarted so that clients may take whatever seats remain, first come, first serve. If one of your licenses just expired, please launch the Grindstone Sync Server app on the desktop of this server to begin the process of renewing the license.", LogEntryType.Warning, LoggingLevel.Minimal);

					await StopPlexusAsync().ConfigureAwait(false);
					await StartPlexusAsync().ConfigureAwait(false);
				} else
					try {
						// A period of -1 ms means one-shot, so the next check is scheduled only
						// after this one finishes and checks never overlap; a timer already
						// disposed by StopPlexusAsync throws here, which is ignored.
						LicenseCheckTimer?.Change(TimeSpan.FromMinutes(1.0), TimeSpan.FromMilliseconds(-1.0));
					} catch (ObjectDisposedException) {
					}
			}, null, TimeSpan.FromMinutes(1.0), TimeSpan.FromMilliseconds(-1.0));

			Log("Started flow stacks manager.", LogEntryType.Info, LoggingLevel.Detailed);
		}

		private DateTime? _StartTime;
		public DateTime? StartTime {
			get { return _StartTime; }
			private set { _StartTime = value; OnPropertyChanged("StartTime"); }
		}

		public async Task StopAsync() {
			// Does nothing when web services are not running, so calling it twice is harmless.
			using (await serviceControlAccess.LockAsync().ConfigureAwait(false)) {
				if (IsRunning) {
					IsStartingOrStopping = true;
					// The manager may already be stopped, for example after a failed restart
					// during a configuration reload.
					if (((Plexus)FlowStacksManager).IsRunning)
						await StopPlexusAsync().ConfigureAwait(false);
					StopWebServices();
					IsStartingOrStopping = false;
					// A clean stop clears the failed-restart flag, so a later reload will not
					// restart services the caller meant to keep stopped.
					reloadingConfigurationRestartFailed = false;
				}
			}
		}

		private void StopWebServices() {
			Log("Stopping web services.", LogEntryType.Info, LoggingLevel.Detailed);

			OwinWebApp?.Dispose();
			OwinWebApp = null;

			Log("Stopped web services.", LogEntryType.Info, LoggingLevel.Detailed);
			
			StartTime = null;

			OnPropertyChanged("IsRunning");

			InstanceStopped?.Invoke(this, new EventArgs());
		}

		private async Task StopPlexusAsync() {
			Log("Stopping flow stacks manager.", LogEntryType.Info, LoggingLevel.Detailed);

			// Disposed first so a license check cannot restart the manager while it is shutting
			// down.
			LicenseCheckTimer?.Dispose();
			LicenseCheckTimer = null;

			await FlowStacksManager.StopAsync(DisconnectReason.ServerShutdown).ConfigureAwait(false);

			Log("Stopped flow stacks manager.", LogEntryType.Info, LoggingLevel.Detailed);

			Log("Waiting for SignalR to finish broadcasting disconnect advisories.", LogEntryType.Info, LoggingLevel.Detailed);

			// Waits 10 seconds so SignalR can deliver disconnect messages before web services are
			// torn down.
			await Task.Delay(10000);
		}

		public event EventHandler ConfigurationReloaded;

		/// <summary>
		/// Set when a reload restart throws, so the next ReloadConfigurationAsync tries to bring
		/// services back even though IsRunning may be false.
		/// </summary>
		private Boolean reloadingConfigurationRestartFailed = false;

		public async Task ReloadConfigurationAsync() {
			String prevEndPoint = EndPoint;
			Config config = Config.Current;
			IncludeErrorDetailPolicy prevHttpConfigurationIncludeErrorDetailPolicy = config.HttpConfigurationIncludeErrorDetailPolicy;
			// Values are captured before the refresh so that afterwards it can tell whether the
			// database or web services need a restart.
			String prevTeamContextConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["TeamContext"].ConnectionString;

System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
System.Configuration.ConfigurationManager.RefreshSection("quantum.server");

			// Handlers run after the sections are refreshed but before the restart decision;
			// EndPoint is not recomputed from config here, so the endpoint comparison only sees a
			// change that something assigned to EndPoint.
			ConfigurationReloaded?.Invoke(this, new EventArgs());

			// Read again so that the values from the refreshed section are used.
			config = Config.Current;

			OnPropertyChanged("EndPoint");
			LoggingLevel = config.LoggingLevel;
			// Replaces the license task, so later checks use the reloaded licenses.
			LoadLicenses();

			Boolean reconnectDatabaseRequired = prevTeamContextConnectionString != System.Configuration.ConfigurationManager.ConnectionStrings["TeamContext"].ConnectionString;
			// A different endpoint or error-detail policy needs a new OWIN app; a connection
			// string change alone only restarts the manager.
			Boolean webServicesRestartRequired = prevEndPoint != EndPoint || !(prevHttpConfigurationIncludeErrorDetailPolicy == config.HttpConfigurationIncludeErrorDetailPolicy);

			if (reconnectDatabaseRequired || webServicesRestartRequired)
				using (await serviceControlAccess.LockAsync().ConfigureAwait(false)) {
					IsStartingOrStopping = true;

					try {
						// The manager is stopped before web services are recycled and started
						// again afterwards, the same order StopAsync and StartAsync use.
						if (IsRunning) {
							if (((Plexus)FlowStacksManager).IsRunning)
								await StopPlexusAsync().ConfigureAwait(false);

							if (webServicesRestartRequired) {
								StopWebServices();
								StartWebServices();
							}

							await StartPlexusAsync().ConfigureAwait(false);
						} else if (reloadingConfigurationRestartFailed) {
							if (OwinWebApp == null)
								StartWebServices();

							await StartPlexusAsync().ConfigureAwait(false);
						}

						// A successful pass clears the flag; on exception it is set instead, so
						// the next reload tries again.
						reloadingConfigurationRestartFailed = false;
					} catch (Exception ex) {
						LogException("Restarting services due to a reloading configuration encountered an unhandled exception.", ex, LoggingLevel.Minimal);

						// Raised because a partial restart may have changed whether web services
						// are running.
						OnPropertyChanged("IsRunning");

						reloadingConfigurationRestartFailed = true;
					}

					IsStartingOrStopping = false;
				}
		}

		private void LoadLicenses() {
			// Removes duplicates with a case-insensitive comparer and keeps only licenses whose
			// Verify passes; runs on the thread pool.
			Licenses = Task.Run(() => Config.Current.Licenses.Cast<Configuration.License>().Distinct(new CaseInsensitiveLicenseEqualityComparer()).Where(l => l.Verify()).ToArray());
		}

		public async Task<bool> LicenseCheckAsync(Func<Task<int>> getPeopleCount) {
			Quantum.Transport.ServiceMode serviceMode = Config.Current.ServiceMode;
			DateTime now = DateTime.UtcNow;

			// A license counts only for the configured service mode and only when now is strictly
			// inside its window; a missing Start or End leaves that side open.
			var availableLicenses = (await Licenses.ConfigureAwait(false)).Where(l => l.ServiceMode == serviceMode && (l.Start ?? DateTime.MinValue) < now && (l.End ?? DateTime.MaxValue) > now);

			// A single license without a people limit means unlimited seats, so people are not
			// counted at all.
			if (availableLicenses.Any(l => l.ConnectedPeopleLimit == null))
				return true;

			var peopleCount = await getPeopleCount();
			// For example, limits of 10 and 5 allow 15 people online but fail at 16; with no
			// matching licenses the sum is 0, so the check passes only when nobody is online.
			return availableLicenses.Sum(l => l.ConnectedPeopleLimit ?? 0) >= peopleCount;
		}
	}
}
