/*
 * Runs a WiX bootstrapper application as a WinForms wizard. It walks an ordered list of wizard
 * steps and reacts to the engine's detect, plan, cache, execute and apply events. Run checks a
 * named mutex and the suite variables, builds the step list for the launch action, hooks the event
 * handlers, and shows MainForm in a loop that rebuilds the form when a reload is requested. Detect
 * handlers fill Packages with states, conflicts and prerequisites. Plan handlers adjust each
 * package's requested state and extend the SHORTCUTARGS engine variable. Cache and execute
 * handlers drive progress on whichever page is CurrentUserControl. ResolveSource asks a web
 * service for download URLs using the first valid license key, and any nonzero event status goes
 * into EventStatuses, which later decides whether the last page reports an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Deployment.WindowsInstaller;
using Installer.UIL;
using Quest.Licensing;
using System.Drawing;
using Installer.Resources;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using ErrorEventArgs = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs;
using ProductInstallation = Installer.UIL.ProductInstallation;

namespace Installer.BLL
{
	/// <summary>
	/// Engine callbacks arrive on engine threads while the pages live on the form's thread, so
	/// several handlers call page methods directly and depend on those pages to marshal. The shared
	/// counters and flags below are read and written by both sides.
	/// </summary>
	public class Business : BootstrapperApplication
	{
		/// <summary>
		/// Each postfix is appended to a package ShortName to build an engine variable name. For a
		/// short name "A", the code reads "A_INSTALLDIR" and "A_TAGS" in DetectPackageBegin and
		/// writes "A_INSTALL" in DoSelection.
		/// </summary>
		public const string PostfixPackage = "_PACKAGE";
		public const string PostfixPackageDefine = "_PACKAGE_DEFINE";
		public const string PostfixInstall = "_INSTALL";
		public const string PostfixTags = "_TAGS";
		public const string PostfixInstallDir = "_INSTALLDIR";
		public const string PostfixTargetDir = "_TARGETDIR";
		public const string PostfixDisplayName = "_DISPLAYNAME";
		public const string PostfixLang = "_LANG";
		/// <summary>
		/// These are compared with upper-cased text from the SuiteArchitecture variable and from
		/// Package.Architecture, so they must stay upper case.
		/// </summary>
		public const string ArchitectureX86 = "X86";
		public const string ArchitectureX64 = "X64";
		public const string LanguageEnglish = "EN";
		public const string LanguageChinese = "CHS";
		public const string LanguageMultilang = "MULTILANG";
		/// <summary>
		/// This is the id of the framework redistributable package and payload. DetectPackageBegin
		/// never creates a Package for it, so the handlers that show a product name substitute a
		/// fixed label when they see this id.
		/// </summary>
		public const string NetFx45Redist = "NetFx45Redist";

		/// <summary>
		/// Run opens a mutex under this name and stops when another process already owns it.
		/// </summary>
		private static string mutexName = "{C59AC91C-8F0B-4C69-A3AE-3373CAC7AE1C}";
		//Occured Events
		public class EventInfo
		{
			/// <summary>
			/// Holds one failed engine event. LogEventStatus creates these only for nonzero
			/// statuses.
			/// </summary>
			public EventInfo(string name, int status)
			{
				this.Name = name;
				this.Status = status;
			}
			public string Name { get; private set; }
			public int Status { get; private set; }
			
		}

		public enum Architecture
		{
			x86 = 0,
			x64 = 9,
		}

		public enum Cultures
		{
			EN = 1033,
			ZH = 4,
		}

		/// <summary>
		/// The numeric order counts, because DoBack compares currentStep with Steps[0] by value.
		/// Forward navigation instead uses each step's position in the Steps list.
		/// </summary>
		public enum InstallerSteps
		{
			Welcome = 0,
			LicenseAgreement = 1,
			ProductLicensing = 2,
			ProductSelection = 3,
			DestinationSelection = 4,
			Prerequisite = 5,
			Installation = 6,
			Uninstallation = 7,
			Final = 8,
		}

		/// <summary>
		/// GetValidLicenses compares these names as text with the comma-separated SuiteFlavor
		/// engine variable, so renaming a member changes which keys are accepted.
		/// </summary>
		public enum SuiteFlavor
		{
			Commercial = 0,
			Trial = 1,
		}

		/// <summary>
		/// Run sets this from the SuiteArchitecture variable; it stays false when that variable
		/// matches neither architecture.
		/// </summary>
		public Boolean Is64BitInstaller;

		public string[] PossibleVersions;

		/// <summary>
		/// Once DoNext has set this true, later visits no longer read the page's checkbox, and
		/// UpdatePanel pre-checks the agreement and enables Next from it.
		/// </summary>
		public bool AcceptedTPA = false;

		public MainForm mainForm;

		private InstallerDetails _installerDetails;

		private InstallerSettings _InstallerSettings;
		
		public BootstrapperApplicationData bootstrapperData;

		/// <summary>
		/// When true, PlanComplete calls Engine.Apply straight away. The Installation and
		/// Uninstallation steps set it before starting a plan.
		/// </summary>
		public bool ApplyAfterPlanComplete = false;
		/// <summary>
		/// Set in DoNext from the product selection page and used as the total in the cache-acquire
		/// progress text.
		/// </summary>
		private int selectedProducts;
		/// <summary>
		/// Set in ExecuteBegin from the engine's package count, minus one when the assistant
		/// package is in Packages, and used as the total in execute progress.
		/// </summary>
		private int enginepackagecount;
        /// <summary>
        /// Incremented by CacheAcquireBegin and ExecutePackageBegin, and reset to 0 by CacheBegin
        /// and ExecuteBegin. It is decremented by Business_Error and by a TryAgain in
        /// CacheVerifyComplete, so a failed or retried package does not advance the shown index.
        /// </summary>
        private int currentProduct = 0;

		//The selection between Changing Destination and PrerequisiteCheck Page
		private Dictionary<string, bool> selections;

		/// <summary>
		/// These survive a form reload in Run: the selected row and the root directory are captured
		/// before the old form goes away and are handed to the new pages.
		/// </summary>
		private int selectedProductIndex;
		private string directory;

		/// <summary>
		/// Copied from the selection page in DoNext. It chooses a full Uninstall plan over a Modify
		/// plan in the Uninstallation step.
		/// </summary>
		private bool AllProductsSelected = false;
		/// <summary>
		/// Set by ApplyComplete when the engine reports a required restart. Business_Shutdown reads
		/// it to offer a reboot.
		/// </summary>
		private bool restartRequired = false;
		/// <summary>
		/// Progress events fire many times per package. These lists let each handler write its log
		/// line only once per package or container id.
		/// </summary>
		private List<string> executeProgressEventPackageIds = new List<string>();
		private List<string> cacheAquiredProgressEventPackageIds = new List<string>();

		/// <summary>
		/// Holds a snapshot of Windows Installer products in all user contexts. Run takes it first
		/// and DetectBegin refreshes it. DetectPackageBegin and DetectPackageComplete search it by
		/// product code.
		/// </summary>
		public List<Microsoft.Deployment.WindowsInstaller.ProductInstallation> AllInstallations;
		/// <summary>
		/// These are the system-command message and its close command. Used with FindWindow and
		/// SendMessage, they close an external window while a particular package is being removed.
		/// </summary>
		public const int WM_SYSCOMMAND = 0x112;
		public const int SC_CLOSE = 0xF060;
		/// <summary>
		/// Returns the window handle as an int; the callers treat a value of zero or less as "no
		/// window found".
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int FindWindow(string ClassName, string WindowName);

		[DllImport("user32.dll")]
		public static extern int SendMessage(int hwnd, uint Message, int wParam, int vParam);


		/// <summary>
		/// Created in Run before any license call. It supplies the product name, version and id
		/// that the license factory calls use.
		/// </summary>
		public InstallerKeyData InstallerKeyData;

		/// <summary>
		/// A cache of the valid license keys. GetValidLicenses clears and refills it, and KeyList
		/// refills it whenever it is empty.
		/// </summary>
		private List<QuestKeyData> _keyList = new List<QuestKeyData>();

		/// <summary>
		/// Holds the ordered wizard pages for the current launch action. Run fills it once.
		/// </summary>
		private List<Installer.BLL.Business.InstallerSteps> Steps = new List<Installer.BLL.Business.InstallerSteps>();
		/// <summary>
		/// Logged by LogTelemetry as the bootstrapper application version.
		/// </summary>
		public Version Version
		{
			get { return Assembly.GetExecutingAssembly().GetName().Version; }
		}

		/// <summary>
		/// The directory of this assembly. BootstrapperApplicationData.xml is read from here.
		/// </summary>
		public string Location
		{
			get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
		}
	   

		/// <summary>
		/// Holds the distinct "keytype-edition" strings built from valid keys in GetValidLicenses;
		/// it is replaced with a new list on each call.
		/// </summary>
		public List<string> KeyTypesFound { get; private set; }

		public InstallerSteps currentStep { get; private set; }

		/// <summary>
		/// True from DetectBegin until DetectComplete.
		/// </summary>
		public bool DetectStarted { get; private set; }

		/// <summary>
		/// Run clears this before each ShowDialog. If it is true when the dialog returns, Run
		/// builds a new MainForm at the old position and size on the same step.
		/// </summary>
		public bool UIReloadRequest { get; set; }

		public UserControl CurrentUserControl { get; set; }

		/// <summary>
		/// Passed to Engine.Apply as the parent window handle. Run updates it for each new form.
		/// </summary>
		private IntPtr MainFormHandle { get; set; }

		/// <summary>
		/// Holds one entry per engine package id, compared case-insensitively and added by
		/// DetectPackageBegin. Run sets it to null just before quitting the engine.
		/// </summary>
		public List<Package> Packages { get; private set; }

		/// <summary>
		/// The getter creates an empty dictionary when the field is null, so callers never receive
		/// null, even after the setter stores null.
		/// </summary>
		public Dictionary<string, bool> Selections
		{
			get
			{
				if (selections == null)
				{
					selections = new Dictionary<string, bool>();
				}
				return selections;
			}
			set
			{
				selections = value;
			}
		}

		/// <summary>
		/// Created on first access; Run fills in its architecture, name and multilanguage flag.
		/// </summary>
		public InstallerDetails InstallerDetails
		{
			get
			{
				if (_installerDetails != null)
				{
					return _installerDetails;
				}
				else
				{
					_installerDetails = new InstallerDetails();
					return _installerDetails;
				}
			}
		}

		public InstallerSettings InstallerSettings
		{
			get
			{
				if (_InstallerSettings != null)
				{
					return _InstallerSettings;
				}
				else
				{
					_InstallerSettings = new InstallerSettings();
					return _InstallerSettings;
				}
			}
		}

		/// <summary>
		/// Holds the events that finished with a nonzero status. If it is not empty when the Final
		/// step is shown, the error page is used instead of the normal final page.
		/// </summary>
		public List<EventInfo> EventStatuses { get; set; }

		/// <summary>
		/// The engine is not touched here; Run hooks the events and reads the engine variables
		/// later.
		/// </summary>
		public Business()
			: base()
		{
			this.Packages = new List<Package>();
			this.EventStatuses = new List<EventInfo>();

			this.DetectStarted = false;
		}

		/// <summary>
		/// Prefixes each verbose engine log line with the managed thread id, which shows whether a
		/// callback ran on the engine thread or the form thread.
		/// </summary>
		public void LogEvent(string Name, string message)
		{
			this.Engine.Log(LogLevel.Verbose, string.Format("ThreadID:[{0}]:EventName:[{1}] {2}", System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(), Name, message));
		}

		public void LogEvent(string Name)
		{
			this.Engine.Log(LogLevel.Verbose, string.Format("ThreadID:[{0}]:EventName:[{1}]", System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(), Name));
		}

		/// <summary>
		/// Run calls this once, before the first form is shown, so the Detect started by the
		/// Welcome page already reaches these handlers. A second call would run every handler twice
		/// per event.
		/// </summary>
		private void HookEvents()
		{
			this.ApplyBegin += new EventHandler<ApplyBeginEventArgs>(Business_ApplyBegin);
			this.ApplyComplete += new EventHandler<ApplyCompleteEventArgs>(Business_ApplyComplete);
			this.CacheAcquireBegin += new EventHandler<CacheAcquireBeginEventArgs>(Business_CacheAcquireBegin);
			this.CacheAcquireComplete += new EventHandler<CacheAcquireCompleteEventArgs>(Business_CacheAcquireComplete);
			this.CacheAcquireProgress += new EventHandler<CacheAcquireProgressEventArgs>(Business_CacheAcquireProgress);
			this.CacheBegin += new EventHandler<CacheBeginEventArgs>(Business_CacheBegin);
			this.CacheComplete += new EventHandler<CacheCompleteEventArgs>(Business_CacheComplete);
			this.CachePackageBegin += new EventHandler<CachePackageBeginEventArgs>(Business_CachePackageBegin);
			this.CachePackageComplete += new EventHandler<CachePackageCompleteEventArgs>(Business_CachePackageComplete);
			this.CacheVerifyBegin += new EventHandler<CacheVerifyBeginEventArgs>(Business_CacheVerifyBegin);
			this.CacheVerifyComplete += new EventHandler<CacheVerifyCompleteEventArgs>(Business_CacheVerifyComplete);
			this.DetectBegin += new EventHandler<DetectBeginEventArgs>(Business_DetectBegin);
			this.DetectComplete += new EventHandler<DetectCompleteEventArgs>(Business_DetectComplete);
			this.DetectForwardCompatibleBundle += new EventHandler<DetectForwardCompatibleBundleEventArgs>(Business_DetectForwardCompatibleBundle);
			this.DetectMsiFeature += new EventHandler<DetectMsiFeatureEventArgs>(Business_DetectMsiFeature);
			this.DetectPackageBegin += new EventHandler<DetectPackageBeginEventArgs>(Business_DetectPackageBegin);
			this.DetectPackageComplete += new EventHandler<DetectPackageCompleteEventArgs>(Business_DetectPackageComplete);
			this.DetectPriorBundle += new EventHandler<DetectPriorBundleEventArgs>(Business_DetectPriorBundle);
			this.DetectRelatedBundle += new EventHandler<DetectRelatedBundleEventArgs>(Business_DetectRelatedBundle);
			this.DetectRelatedMsiPackage += new EventHandler<DetectRelatedMsiPackageEventArgs>(Business_DetectRelatedMsiPackage);
			this.DetectTargetMsiPackage += new EventHandler<DetectTargetMsiPackageEventArgs>(Business_DetectTargetMsiPackage);
			this.DetectUpdateBegin += new EventHandler<DetectUpdateBeginEventArgs>(Business_DetectUpdateBegin);
			this.DetectUpdateComplete += new EventHandler<DetectUpdateCompleteEventArgs>(Business_DetectUpdateComplete);
			this.Elevate += new EventHandler<ElevateEventArgs>(Business_Elevate);
			this.Error += new EventHandler<ErrorEventArgs>(Business_Error);
			this.ExecuteBegin += new EventHandler<ExecuteBeginEventArgs>(Business_ExecuteBegin);
			this.ExecuteComplete += new EventHandler<ExecuteCompleteEventArgs>(Business_ExecuteComplete);
			this.ExecuteFilesInUse += new EventHandler<ExecuteFilesInUseEventArgs>(Business_ExecuteFilesInUse);
			this.ExecuteMsiMessage += new EventHandler<ExecuteMsiMessageEventArgs>(Business_ExecuteMsiMessage);
			this.ExecutePackageBegin += new EventHandler<ExecutePackageBeginEventArgs>(Business_ExecutePackageBegin);
			this.ExecutePackageComplete += new EventHandler<ExecutePackageCompleteEventArgs>(Business_ExecutePackageComplete);
			this.ExecutePatchTarget += new EventHandler<ExecutePatchTargetEventArgs>(Business_ExecutePatchTarget);
			this.ExecuteProgress += new EventHandler<ExecuteProgressEventArgs>(Business_ExecuteProgress);
			this.PlanBegin += new EventHandler<PlanBeginEventArgs>(Business_PlanBegin);
			this.PlanComplete += new EventHandler<PlanCompleteEventArgs>(Business_PlanComplete);
			this.PlanMsiFeature += new EventHandler<PlanMsiFeatureEventArgs>(Business_PlanMsiFeature);
			this.PlanPackageBegin += new EventHandler<PlanPackageBeginEventArgs>(Business_PlanPackageBegin);
			this.PlanPackageComplete += new EventHandler<PlanPackageCompleteEventArgs>(Business_PlanPackageComplete);
			this.PlanRelatedBundle += new EventHandler<PlanRelatedBundleEventArgs>(Business_PlanRelatedBundle);
			this.PlanTargetMsiPackage += new EventHandler<PlanTargetMsiPackageEventArgs>(Business_PlanTargetMsiPackage);
			this.Progress += new EventHandler<ProgressEventArgs>(Business_Progress);
			this.RegisterBegin += new EventHandler<RegisterBeginEventArgs>(Business_RegisterBegin);
			this.RegisterComplete += new EventHandler<RegisterCompleteEventArgs>(Business_RegisterComplete);
			this.ResolveSource += new EventHandler<ResolveSourceEventArgs>(Business_ResolveSource);
			this.RestartRequired += new EventHandler<RestartRequiredEventArgs>(Business_RestartRequired);
			this.Shutdown += new EventHandler<ShutdownEventArgs>(Business_Shutdown);
			this.Startup += new EventHandler<StartupEventArgs>(Business_Startup);
			this.SystemShutdown += new EventHandler<SystemShutdownEventArgs>(Business_SystemShutdown);
			this.UnregisterBegin += new EventHandler<UnregisterBeginEventArgs>(Business_UnregisterBegin);
			this.UnregisterComplete += new EventHandler<UnregisterCompleteEventArgs>(Business_UnregisterComplete);
		}

		/// Event Handlers
		private void LogEventStatus(string name, int status)
		{
			// A zero status means success, so only failures are kept for the Final page.
			if (status != 0)
			{
				EventStatuses.Add(new EventInfo(name, status));
			}
		}

		//UnregisterComplete
		private void Business_UnregisterComplete(object sender, UnregisterCompleteEventArgs e)
		{
			// Status is written in hex, so a status of 255 appears as "Status=[0xFF]".
			LogEvent("UnregisterComplete", string.Format("Status=[0x{0}]", e.Status.ToString("X")));
			LogEventStatus("UnregisterComplete", e.Status);
		}

		//UnregisterBegin
		private void Business_UnregisterBegin(object sender, UnregisterBeginEventArgs e)
		{
			LogEvent("UnregisterBegin");
		}

		//SystemShutdown
		private void Business_SystemShutdown(object sender, SystemShutdownEventArgs e)
		{
			LogEvent("SystemShutdown");
		}

		//Startup
		private void Business_Startup(object sender, StartupEventArgs e)
		{
			LogEvent("Startup");
		}

		//Shutdown
		private void Business_Shutdown(object sender, ShutdownEventArgs e)
		{
			LogEvent("Shutdown");
			// Saying Yes sets Result.Restart so the engine reboots after shutting down; saying No
			// leaves the result as it was.
			if (restartRequired)
			{
				DialogResult result = MessageBox.Show("A restart is required to finish installation. You can reboot now or reboot later. Would you like to reboot now?", "Reboot required.", MessageBoxButtons.YesNo);
				if (result == DialogResult.Yes)
				{
					e.Result = Result.Restart;
				}
			}
		}

		//RestartRequired
		private void Business_RestartRequired(object sender, RestartRequiredEventArgs e)
		{
			LogEvent("RestartRequired");
		}

		//ResolveSource
		private void Business_ResolveSource(object sender, ResolveSourceEventArgs e)
		{
			// Supplies download locations for missing payloads in three cases. The redistributable
			// is only logged. A payload whose id differs from its package id is looked up by
			// payload id. A payload whose id equals its package id is looked up through that
			// package's short name.
			LogEvent("ResolveSource", string.Format("PackageOrContainerId=[{0}], PayloadId=[{1}]", e.PackageOrContainerId, e.PayloadId));
			String PackageProductionUrl = String.Empty;
			// Result is left as the engine set it, so the engine's own source handling applies to
			// the redistributable.
			if (e.PayloadId.ToUpperInvariant().Equals(NetFx45Redist.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase))
			{  //microsoft redist network path or local path
				this.Engine.Log(LogLevel.Verbose, NetFx45Redist);
			}
			else if (!e.PackageOrContainerId.ToUpperInvariant().Equals(e.PayloadId.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase)) //download packages
			{
				// Here the payload id is used directly as the short name for the URL variable
				// lookup. If the lookup fails, Result keeps its incoming value.
				String NewUrl = String.Empty;
				string requestUrl;
				string fileId;
				if (GetUrlForPackageByShortName(e.PayloadId, out NewUrl, out requestUrl, out fileId))
				{
					this.Engine.SetDownloadSource(e.PackageOrContainerId, e.PayloadId, NewUrl, null, null);
					this.Engine.Log(LogLevel.Verbose, string.Format("NewUrl=[{0}]", NewUrl));
					// This tests the event's own DownloadSource, not the URL just set: a download
					// is requested only when there is no local file and the event carries a
					// download source; anything else is reported as an error.
					if (!System.IO.File.Exists(e.LocalSource) && !String.IsNullOrEmpty(e.DownloadSource))
					{
						e.Result = Result.Download;
					}
					else
					{
						e.Result = Result.Error;
						this.Engine.Log(LogLevel.Verbose, string.Format("NewUrl=[{0}],LocalSource=[{1}],DownloadSource=[{2}]", NewUrl, e.LocalSource, e.DownloadSource));
					}
				}
			}
			else  //download packages
			{
				// When the package id has no Package or no URL can be obtained, the whole apply is
				// aborted instead of flagged as an error.
				if (GetUrlForPackageById(e.PackageOrContainerId, out PackageProductionUrl))
				{
					this.Engine.SetDownloadSource(e.PackageOrContainerId, e.PayloadId, PackageProductionUrl, null, null);
					this.Engine.Log(LogLevel.Verbose, string.Format("NewUrl=[{0}]", PackageProductionUrl));
					if (!System.IO.File.Exists(e.LocalSource) && !String.IsNullOrEmpty(e.DownloadSource))
					{
						e.Result = Result.Download;
					}
					else
					{
						e.Result = Result.Error;
						this.Engine.Log(LogLevel.Verbose, string.Format("NewUrl=[{0}],LocalSource=[{1}],DownloadSource=[{2}]", PackageProductionUrl, e.LocalSource, e.DownloadSource));
					}
				}
				else
				{
					this.Engine.Log(LogLevel.Verbose, string.Format("NewUrl=[{0}]", PackageProductionUrl));
					e.Result = Result.Abort;
				}
			}
			// An Error result is also reported through Business_Error with code 101. The event
			// name is passed in the package-id slot, so the main effect is the currentProduct
			// decrement.
			if (e.Result == Result.Error)
			{
				string[] param = new string[0];
				string errorMessage = "Unknown Error";
				ErrorEventArgs args = new ErrorEventArgs(ErrorType.Elevate, "ResolveSource", 101, errorMessage, 0, param, 0);
				Business_Error(sender, args);
			}
		}

		/// <summary>
		/// Finds the Package case-insensitively by id and resolves its URL through its ShortName.
		/// The request URL and file id it also gets back are discarded.
		/// </summary>
		private bool GetUrlForPackageById(string packageid, out string new_url)
		{
			string requestUrl;
			string fileId;
			Package package = this.Packages.Find(p => p.Id.ToUpperInvariant().Equals(packageid.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase));
			string packageShortName = package.ShortName;
			return GetUrlForPackageByShortName(packageShortName, out new_url, out requestUrl, out fileId);
		}

		/// <summary>
		/// Chooses the file id from the engine variable ShortName + "_STAGE" or ShortName +
		/// "_PRODUCTION", depending on the web service's environment. The URL request uses the
		/// first valid license key, or an empty string when there is none. After a failure it waits
		/// 10 seconds and tries exactly once more, blocking the calling engine thread meanwhile.
		/// </summary>
		private bool GetUrlForPackageByShortName(string packageShortName, out string new_url, out string requesturl, out string fileid)
		{
			bool bRet = false;
			WebServices webServices = new WebServices();
			string license = string.Empty;
			if (webServices.StagingEnvironment)
			{
				fileid = this.Engine.StringVariables[packageShortName + "_STAGE"];
			}
			else
			{
				fileid = this.Engine.StringVariables[packageShortName + "_PRODUCTION"];
			}
			// Reading KeyList can run GetValidLicenses when the cache is empty, which may show a
			// message box and quit the engine on a license error.
			if (KeyList != null && KeyList.Count != 0)
			{
				LogEvent("KeyList", string.Format("Count=[{0}]", KeyList.Count));
				license = KeyList.First().LicenseKey;
			}
			bRet = webServices.GetUrlForFileId(license, fileid, out requesturl, out new_url);
			if (!bRet)
			{
				System.Threading.Thread.Sleep(10000);
				bRet = webServices.GetUrlForFileId(license, fileid, out requesturl, out new_url);
			}
			if (!bRet)
			{
				LogEvent("PackageRequest", requesturl);
				LogEvent("GetUrlForPackage", new_url);
				return false;
			}
			LogEvent("PackageRequest", requesturl);
			LogEvent("GetUrlForPackage", new_url);

			return true;
		}


		//RegisterComplete
		private void Business_RegisterComplete(object sender, RegisterCompleteEventArgs e)
		{
			// A failed registration is reported through Business_Error with code 510, in addition
			// to being recorded in EventStatuses.
			LogEvent("RegisterComplete", string.Format("Status=[0x{0}]", e.Status.ToString("X")));
			LogEventStatus("RegisterComplete", e.Status);

			if (e.Status != 0)
			{
				string[] param = new string[0];
				string errorMessage = "Unknown Error";
				ErrorEventArgs args = new ErrorEventArgs(ErrorType.Elevate, "RegisterComplete", 510, errorMessage, 0, param, 0);
				Business_Error(sender, args);
			}
		}

		//RegisterBegin
		private void Business_RegisterBegin(object sender, RegisterBeginEventArgs e)
		{
			LogEvent("RegisterBegin");
		}

		//Progress
		private void Business_Progress(object sender, ProgressEventArgs e)
		{
			LogEvent("Progress");
		}

		//PlanTargetMsiPackage
		private void Business_PlanTargetMsiPackage(object sender, PlanTargetMsiPackageEventArgs e)
		{
			LogEvent("PlanTargetMsiPackage");
		}

		//PlanRelatedBundle
		private void Business_PlanRelatedBundle(object sender, PlanRelatedBundleEventArgs e)
		{
			LogEvent("PlanRelatedBundle");
		}

		//PlanPackageComplete
		private void Business_PlanPackageComplete(object sender, PlanPackageCompleteEventArgs e)
		{
			// Each planned package adds an entry to SHORTCUTARGS for its shortcut. Uninstall and
			// Modify actions add a removal entry and Install or MinorUpgrade actions add an
			// install entry. The assistant package is excluded.
			LogEvent("PlanPackageComplete", string.Format("State=[{0}], Status=[0x{1}]", e.State, e.Status.ToString("X")));
			LogEventStatus("PlanPackageComplete", e.Status);

			if (e.PackageId != "ToadInstallerAssitant")
			{
				switch (e.Execute)
				{
					case ActionState.Uninstall:
						// A superseded package gets no removal entry, since its shortcut is not
						// being removed by this action.
						if (e.State != PackageState.Superseded)
						{
							this.ApplyCustomUnInstallActions(e.PackageId);
						}
						break;
					case ActionState.Modify:
						this.ApplyCustomUnInstallActions(e.PackageId);
						break;
					case ActionState.Install:
					case ActionState.MinorUpgrade:
						this.ApplyCustomInstallActions(e.PackageId);
						break;
				}
			}
			
			if (e.Status != 0)
			{
				string[] param = new string[0];
				string errorMessage = "Unknown Error";
				// The package id is passed here, so Business_Error stores the code and message on
				// that Package for the error page.
				ErrorEventArgs args = new ErrorEventArgs(ErrorType.WindowsInstaller, e.PackageId, e.Status, errorMessage, 0, param, 0);
				Business_Error(sender, args);
			}
		}

		//PlanPackageBegin
		private void Business_PlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
		{
			// Rewrites the engine's requested state per package and launch action. Later checks
			// can overwrite earlier ones, so their order matters; package is null for ids without
			// a Package, such as the redistributable.
			Package package = this.Packages.Find(p => p.Id.ToUpperInvariant().Equals(e.PackageId.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase));

			// The assistant package is always requested Present, whatever the launch action.
			if (e.PackageId == "ToadInstallerAssitant")
			{
				e.State = RequestState.Present;
				LogEvent(string.Format("PlanPackageBegin: {0}, RequestState = {1}, Command Action = {2}", e.PackageId, e.State, this.Command.Action));
			}
			else
			{
				// During install, a package that is already present and that the engine would
				// remove is kept.
				if (this.Command.Action == LaunchAction.Install && package != null && package.State == PackageState.Present && e.State == RequestState.Absent)
				{
					e.State = RequestState.Present;
				}
				// During install, an absent product that matched this name pattern and is only a
				// minor update, and that the user did not select (Install == 0), is left out of
				// the plan.
				if (this.Command.Action == LaunchAction.Install && package != null && 
					package.ProductName.ToUpperInvariant().Contains("TOADFORSAP")
				    && package.Operation == RelatedOperation.MinorUpdate && package.State == PackageState.Absent && package.Install == 0)
				{
					e.State = RequestState.None;
				}
				// For the named product, detected obsolete, selected, and with no request, the
				// request becomes Present only when it has no conflicts. When this branch matches,
				// the language and name checks in the next branch are skipped.
				if(this.Command.Action == LaunchAction.Install && package != null &&  string.Compare(package.ProductName, "BenchmarkFactory", true) == 0 && package.State == PackageState.Obsolete && package.Install == 1 && e.State == RequestState.None)
				{
	                if(package.ConflictList.Count == 0)
					  e.State = RequestState.Present;
	                else
	                  e.State = RequestState.None;
				}
				else if (this.Command.Action == LaunchAction.Install)
				{
					// A package whose first culture differs from the suite culture is excluded.
					// For the listed names, a present package that the engine would remove is
					// kept.
					if (package != null && string.Compare(package.ProductName, "toadfororacle", true) == 0 && package.Cultures[0] != this.InstallerSettings.Culture)
					{
						e.State = RequestState.None;
					}
					else if (package != null && package.ProductName.ToUpperInvariant().Equals("SPOTLIGHTONSQLSERVER", StringComparison.OrdinalIgnoreCase)
						&& e.State == RequestState.Absent && package.State == PackageState.Present)
					{
						e.State = RequestState.Present;
					}
					else if (package != null && package.ProductName.ToUpperInvariant().Equals("SPOTLIGHTONORACLE", StringComparison.OrdinalIgnoreCase)
						&& e.State == RequestState.Absent && package.State == PackageState.Present)
					{
						e.State = RequestState.Present;
					}
					else if (package != null && package.ProductName.ToUpperInvariant().Equals("CODETESTERORACLE", StringComparison.OrdinalIgnoreCase)
						&& e.State == RequestState.Absent && package.State == PackageState.Present)
					{
						e.State = RequestState.Present;
					}
				}
				else if(this.Command.Action == LaunchAction.Uninstall || this.Command.Action == LaunchAction.Modify)
				{
					// For Uninstall and Modify the checks run in sequence, so a later check can
					// undo an earlier None; the Install == 1 check runs last.
					if (package != null)
					{
						if (string.Compare(package.ProductName, "toadfororacle", true) == 0 && package.Cultures[0] != this.InstallerSettings.Culture)
						{
							e.State = RequestState.None;
						}
						if (package.ProductName.ToUpperInvariant().Contains("TOADFORSAP")
							 && package.Operation == RelatedOperation.MinorUpdate && package.State == PackageState.Absent && package.Install == 0)
						{
							e.State = RequestState.None;
						}
						
						// Packages still flagged Install == 1 are to be kept, so an Absent request
						// becomes Present.
						if (package.Install == 1)
						{
							if (e.State == RequestState.Absent)
							{
								e.State = RequestState.Present;
							}   	   	
							LogEvent(string.Format("PlanPackageBegin: {0}, State = {1}, Package Install = {2}, Command Action = {3}", e.PackageId, e.State, package.Install, this.Command.Action));
						}

						//Need to remove the existing user installation
						if (package.ConflictList.Contains(ConflictType.CurrentPerUserInstallation) && e.State == RequestState.Absent)
						{
							package.State = PackageState.Present;
						}
					}
				}
			}
			// Logs the final request together with the package's detected state, or Unknown when
			// no Package matches.
			LogEvent(string.Format("PlanPackageBegin: {0}, State = {1}, Package State ={2}, Command Action = {3}", e.PackageId, e.State, package != null ? package.State : PackageState.Unknown, this.Command.Action));
		}

		//PlanMsiFeature
		private void Business_PlanMsiFeature(object sender, PlanMsiFeatureEventArgs e)
		{
			LogEvent("PlanMsiFeature");
		}

		//PlanComplete
		private void Business_PlanComplete(object sender, PlanCompleteEventArgs e)
		{
			// Applying from here follows directly on the plan that UpdatePanel started; the main
			// form handle becomes the engine's parent window.
			LogEvent("PlanComplete", string.Format("Status=[0x{0}]", e.Status.ToString("X")));
			LogEventStatus("PlanComplete", e.Status);
			if (ApplyAfterPlanComplete)
			{
				this.Engine.Apply(this.MainFormHandle);
			}
		}

		//PlanBegin
		private void Business_PlanBegin(object sender, PlanBeginEventArgs e)
		{
			LogEvent("PlanBegin");
		}

		//ExecuteProgress
		private void Business_ExecuteProgress(object sender, ExecuteProgressEventArgs e)
		{
			// Logs the first progress event per package only; later events just update the bars.
			if (!executeProgressEventPackageIds.Contains(e.PackageId))
			{
				LogEvent("ExecuteProgress");
				executeProgressEventPackageIds.Add(e.PackageId);
			}
            // The switch uses the launch action, not the planned one, so in a Modify run the page
            // is treated as the uninstallation page.
            switch (this.Command.Action)
			{
				case LaunchAction.Install:
				  ProductInstallation Install = this.CurrentUserControl as ProductInstallation;
                  Install.SetOverallExecuteProgress(e.OverallPercentage);
				  break;
			     case LaunchAction.Uninstall:
				  ProductUninstallation Uninstall = this.CurrentUserControl as ProductUninstallation;

				  // For this package, an external window found by class name and title is closed
				  // with the system close command. The payload bar is set to 100 instead of
				  // showing the event's percentage.
				  if (e.PackageId.ToUpperInvariant().Contains("SPOTLIGHTONSQLSERVER"))
				  {
					  int hwnd = FindWindow("TfrmInstallCenter", "Spotlight on SQL Server Installation Center");

					  if (hwnd > 0)
					  {
						  SendMessage(hwnd, WM_SYSCOMMAND, SC_CLOSE, 0);
					  }
					  Uninstall.SetPayloadExecuteProgress(100);
					  Uninstall.SetOverallExecuteProgress(e.OverallPercentage);
				  }
				  else 
				  {
					  Uninstall.SetPayloadExecuteProgress(e.ProgressPercentage);
					  Uninstall.SetOverallExecuteProgress(e.OverallPercentage);
				  }
				  break;
				// Identical to the Uninstall case, applied when the launch action is Modify.
				case LaunchAction.Modify:
				  ProductUninstallation Remove = this.CurrentUserControl as ProductUninstallation;

				  if (e.PackageId.ToUpperInvariant().Contains("SPOTLIGHTONSQLSERVER"))
				  {
					  int hwnd = FindWindow("TfrmInstallCenter", "Spotlight on SQL Server Installation Center");

					  if (hwnd > 0)
					  {
						  SendMessage(hwnd, WM_SYSCOMMAND, SC_CLOSE, 0);
					  }
					  Remove.SetPayloadExecuteProgress(100);
					  Remove.SetOverallExecuteProgress(e.OverallPercentage);
				  }
				  else
				  {
					  Remove.SetPayloadExecuteProgress(e.ProgressPercentage);
					  Remove.SetOverallExecuteProgress(e.OverallPercentage);
				  }
				  break;
			}
		}

		//ExecutePatchTarget
		private void Business_ExecutePatchTarget(object sender, ExecutePatchTargetEventArgs e)
		{
			LogEvent("ExecutePatchTarget");
		}

		//ExecutePackageComplete
		private void Business_ExecutePackageComplete(object sender, ExecutePackageCompleteEventArgs e)
		{
			// Updates the current page with the finished package's index and total. For the named
			// package during uninstall or modify, it also removes an installed product with the
			// same display name by running msiexec.
			LogEvent("ExecutePackageComplete", string.Format("Package=[{0}, Status=[0x{1}]", e.PackageId, e.Status.ToString("X")));
			LogEventStatus("ExecutePackageComplete", e.Status);

			switch (this.Command.Action)
			{
				case LaunchAction.Install:
				  ProductInstallation Install = this.CurrentUserControl as ProductInstallation;
				  Install.ShowExecutePackageComplete(e.PackageId, currentProduct, enginepackagecount);
				  break;
			     case LaunchAction.Uninstall:
					ProductUninstallation Uninstall = this.CurrentUserControl as ProductUninstallation;

				   if (e.PackageId.ToUpperInvariant().Contains("SPOTLIGHTONSQLSERVER"))
				    {
						// The begin display is shown again here because the extra msiexec removal
						// below takes time and the bar is held open meanwhile.
						Uninstall.ShowExecutePackageBegin(e.PackageId, currentProduct, enginepackagecount);
					   try
					   {
						   // Searches every installed product in all user contexts for the exact
						   // upper-case display name.
						   List<Microsoft.Deployment.WindowsInstaller.ProductInstallation> pilist = Microsoft.Deployment.WindowsInstaller.ProductInstallation.GetProducts(null, null, UserContexts.All).ToList();
						   if (pilist != null)
						   {
							   // When no product has that name, Find returns null and reading
							   // ProductCode throws NullReferenceException, which the
							   // SystemException catch logs.
							   string ProductCode = pilist.Find(I => I.ProductName.ToUpperInvariant().Equals("SPOTLIGHT ON SQL SERVER")).ProductCode;
							   Guid productGuid;
							   
							   // Only a product code that parses as a GUID is passed to msiexec /x
							   // with basic UI (/qb), and the handler waits for that process to
							   // exit.
							   if (ProductCode != string.Empty && Guid.TryParse(ProductCode, out productGuid))
							   {
								   var info = new ProcessStartInfo("msiexec.exe", string.Format(@"/x{0} /qb", ProductCode));
								   var process = Process.Start(info);
								   process.WaitForExit();
							   }
						   }
					   }
					   catch (SystemException ex)
					   {
						   LogEvent("ExecutePackageComplete", string.Format(@"The Execption Error: {0}", ex.Message));
					   }
					   Uninstall.SetPayloadExecuteProgress(100);
				    } 
				   else 
				   {
					   Uninstall.ShowExecutePackageComplete(e.PackageId, currentProduct, enginepackagecount);
				    }
				  break;
				case LaunchAction.Modify:
					ProductUninstallation Remove = this.CurrentUserControl as ProductUninstallation;

				    if (e.PackageId.ToUpperInvariant().Contains("SPOTLIGHTONSQLSERVER"))
				    {
						Remove.ShowExecutePackageBegin(e.PackageId, currentProduct, enginepackagecount);
					   try
					   {
						   // Same removal as in the Uninstall case, applied when the launch action
						   // is Modify.
						   List<Microsoft.Deployment.WindowsInstaller.ProductInstallation> pilist = Microsoft.Deployment.WindowsInstaller.ProductInstallation.GetProducts(null, null, UserContexts.All).ToList();
						   if (pilist != null)
						   {
							   string ProductCode = pilist.Find(I => I.ProductName.ToUpperInvariant().Equals("SPOTLIGHT ON SQL SERVER")).ProductCode;
							   Guid productGuid;

							   if (ProductCode != string.Empty && Guid.TryParse(ProductCode, out productGuid))
							   {
								   var info = new ProcessStartInfo("msiexec.exe", string.Format(@"/x{0} /qb", ProductCode));
								   var process = Process.Start(info);
								   process.WaitForExit();
							   }
						   }
					   }
					   catch (SystemException ex)
					   {
						   LogEvent("ExecutePackageComplete", string.Format(@"The Execption Error: {0}", ex.Message));
					   }
					   Remove.SetPayloadExecuteProgress(100);
					   
				    }
				   else
				    {
					   Remove.ShowExecutePackageComplete(e.PackageId, currentProduct, enginepackagecount);
				    }
				  break;
			}
			// A failed package stores this message on its Package through Business_Error and
			// lowers currentProduct.
			if (e.Status != 0)
			{
				string[] param = new string[0];
				string errorMessage = "Failed to configure per-machine MSI package.";
				ErrorEventArgs args = new ErrorEventArgs(ErrorType.WindowsInstaller, e.PackageId, e.Status, errorMessage, 0, param, 0);
				Business_Error(sender, args);
			}
		}

		// after a msi or exe type package installation is complete, make sure custom actions are executed to make necessary changes 
		// to prepare the installed binaries for customer use. This method is used to remove any of the suite shortcuts from the installation display list
		// prior to rebooting 
		private void ApplyCustomUnInstallActions(string packageid)
		{
			// Appends a removal entry for this package's shortcut name to SHORTCUTARGS. For the
			// first entry "A" the value becomes UNINSTALL "A"; a later entry "B" extends it to
			// UNINSTALL "A"|"B".
			Package product = this.Packages.Find(p => p.Id.ToUpperInvariant().Equals(packageid.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase));
			if (product != null)
			{
				// The presence test uses ShortName as-is, while the value read uses its
				// upper-cased form.
				if (this.Engine.StringVariables.Contains(product.ShortName + "_STARTSHORTCUTNAME"))
				{
					String shortcutargs = this.Engine.StringVariables["SHORTCUTARGS"];
					String startshortcutname = this.Engine.StringVariables[product.ShortName.ToUpperInvariant() + "_STARTSHORTCUTNAME"];
					String suiteshortcutname = this.Engine.StringVariables["SUITESHORTCUTNAME"];
					//Unistallation args string should contain :"UNINSTALL |ProductShortcutName"
					if(shortcutargs.Length == 0)
						shortcutargs = "UNINSTALL \"" + startshortcutname + "\"";
					else
						shortcutargs = shortcutargs + "|\"" + startshortcutname + "\"";
					// Nothing here clears SHORTCUTARGS. Entries from the install and removal
					// methods go into one string, and the verb comes from whichever method adds
					// the first entry.
					this.Engine.StringVariables["SHORTCUTARGS"] = shortcutargs;
				}
			}
		}

		// after a msi or exe type package installation is complete, make sure custom actions are executed to make necessary changes 
		// to prepare the installed binaries for customer use. This method is used to add suite shortcuts to the installation display list
		// prior to rebooting 
		private void ApplyCustomInstallActions(string packageid)
		{   
			// Appends an install entry built from path and name. For path C:\P and name X.lnk the
			// first entry gives INSTALL "C:\P\X.lnk", and each later entry adds |"path\name".
			Package product = this.Packages.Find(p => p.Id.ToUpperInvariant().Equals(packageid.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase));
			if (product != null)
			{
				// Both variables must exist. A package missing either one adds nothing.
				if (this.Engine.StringVariables.Contains(product.ShortName + "_STARTSHORTCUTPATH") && this.Engine.StringVariables.Contains(product.ShortName + "_STARTSHORTCUTNAME"))
				{
					String shortcutargs = this.Engine.StringVariables["SHORTCUTARGS"];
					String startshortcutpath = this.Engine.StringVariables[product.ShortName + "_STARTSHORTCUTPATH"];
					String startshortcutname = this.Engine.StringVariables[product.ShortName + "_STARTSHORTCUTNAME"];
					String suiteshortcutname = this.Engine.StringVariables["SUITESHORTCUTNAME"];
					// Install args string should contain: Install |Path|name
					if(shortcutargs.Length == 0)
						shortcutargs = "INSTALL \"" + startshortcutpath + "\\" + startshortcutname + "\"";
					else
						shortcutargs = shortcutargs + "|\"" + startshortcutpath + "\\" + startshortcutname + "\"";
					this.Engine.StringVariables["SHORTCUTARGS"] = shortcutargs;
				}
			}
		}

		//ExecutePackageBegin
		private void Business_ExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e)
		{
			// Shows the starting package's name and its index out of enginepackagecount. The
			// pre-increment makes the first package read 1 of N; the assistant package is not
			// counted or shown.
			this.LogEvent("ExecutePackageBegin");
			Package product = this.Packages.Find(p => p.Id.ToUpperInvariant().Equals(e.PackageId.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase));
			if (e.PackageId != "ToadInstallerAssitant")
			{
			switch (this.Command.Action)
			{
				case LaunchAction.Install:
					ProductInstallation Install = this.CurrentUserControl as ProductInstallation;
					if (e.PackageId == NetFx45Redist)
					{
						Install.SetProductName(".NET Framework 4.5");
					}
					else
					{
						// The first display name is the one for the first culture in the package's
						// Cultures list.
						Install.SetProductName(product.DisplayNames[0]);
					}
					Install.ShowExecutePackageBegin(e.PackageId, ++currentProduct, enginepackagecount);
					this.LogEvent("ShowExecutePackageBegin", string.Format(@"the enginepackage count is [{0}]", enginepackagecount));
					break;
				case LaunchAction.Uninstall:
				case LaunchAction.Modify:
					ProductUninstallation Uninstall = this.CurrentUserControl as ProductUninstallation;
					if (e.PackageId == NetFx45Redist)
					{
						Uninstall.SetProductName(".NET Framework 4.5");
					}
					else
					{
						Uninstall.SetProductName(product.DisplayNames[0]);
					}
					Uninstall.ShowExecutePackageBegin(e.PackageId, ++currentProduct, enginepackagecount);
					break;
			}
			}
		}

		//ExecuteMsiMessage
		private void Business_ExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e)
		{
		}

		//ExecuteFilesInUse
		private void Business_ExecuteFilesInUse(object sender, ExecuteFilesInUseEventArgs e)
		{
			LogEvent("ExecuteFilesInUse");
		}

		//ExecuteComplete
		private void Business_ExecuteComplete(object sender, ExecuteCompleteEventArgs e)
		{
			// A failed execute phase goes to Business_Error under the event name, which lowers
			// currentProduct.
			LogEvent("ExecuteComplete", string.Format("Status=[0x{0}]", e.Status.ToString("X")));
			LogEventStatus("ExecuteComplete", e.Status);
			if (e.Status != 0)
			{
				string[] param = new string[0];
				string errorMessage = "Unknown Error";
				ErrorEventArgs args = new ErrorEventArgs(ErrorType.WindowsInstaller, "ExecuteComplete", e.Status, errorMessage, 0, param, 0);
				Business_Error(sender, args);
			}
		}

		//ExecuteBegin
		private void Business_ExecuteBegin(object sender, ExecuteBeginEventArgs e)
		{
			// Resets the execute counter and takes its total from the engine. With 5 packages
			// including the assistant package, progress is shown out of 4.
			LogEvent("ExecuteBegin");    
            this.currentProduct = 0;
            this.enginepackagecount = e.PackageCount; // give direct count 
            // The id is upper-cased here, so the match ignores case.
            if (Packages.Exists(p => p.Id.ToUpperInvariant().Equals("TOADINSTALLERASSITANT")))
			{
                this.enginepackagecount--;
			}
           
			switch (this.Command.Action)
			{
				case LaunchAction.Install:
					ProductInstallation Install = this.CurrentUserControl as ProductInstallation;
					Install.ShowProduct(true);
					break;
				case LaunchAction.Uninstall:
				case LaunchAction.Modify:
					//if zero, packages are removing...nothing will be installed so why show... 
					if (e.PackageCount == 0) 
					{ 
						ProductUninstallation Uninstall = this.CurrentUserControl as ProductUninstallation;
						Uninstall.SetUninstallProgress(string.Empty);
					}
					break;
			}
		}

		//Error
		private void Business_Error(object sender, ErrorEventArgs e)
		{
			// The lock keeps direct calls from other handlers and engine callbacks from
			// interleaving their updates. The id match here is exact and case-sensitive, unlike
			// the other lookups. A matching Package receives the code and message, and the counter
			// drops so the next begin event reuses the failed slot.
			lock (this)
			{
				LogEvent("Error");
				Package package = this.Packages.Find(p => p.Id == e.PackageId);
				if (package != null)
				{
					package.ErrorCode = e.ErrorCode;
					package.ErrorMessage = e.ErrorMessage;
				}
				this.currentProduct--;
			}
		}

		//Elevate
		private void Business_Elevate(object sender, ElevateEventArgs e)
		{
			LogEvent("Elevate");
		}

		//DetectUpdateComplete
		private void Business_DetectUpdateComplete(object sender, DetectUpdateCompleteEventArgs e)
		{
			// A failed update detection is recorded and reported like the other failures.
			LogEvent("DetectUpdateComplete", string.Format("Status=[0x{0}]", e.Status.ToString("X")));
			LogEventStatus("DetectUpdateComplete", e.Status);

			if (e.Status != 0)
			{
				string[] param = new string[0];
				string errorMessage = "Unknown Error";
				ErrorEventArgs args = new ErrorEventArgs(ErrorType.WindowsInstaller, "DetectUpdateComplete", e.Status, errorMessage, 0, param, 0);
				Business_Error(sender, args);
			}
		}

		//DetectUpdateBegin
		private void Business_DetectUpdateBegin(object sender, DetectUpdateBeginEventArgs e)
		{
			LogEvent("DetectUpdateBegin");
		}

		//DetectTargetMsiPackage
		private void Business_DetectTargetMsiPackage(object sender, DetectTargetMsiPackageEventArgs e)
		{
			LogEvent("DetectTargetMsiPackage");
		}

		//DetectRelatedMsiPackage
		private void Business_DetectRelatedMsiPackage(object sender, DetectRelatedMsiPackageEventArgs e)
		{
			// Records each related installed product for the package: the relation, the related
			// version, and the engine's result. For a minor update it stores the related product
			// code. For major upgrades it adds conflicts, which DetectBegin clears at the start of
			// each detect.
			LogEvent("DetectRelatedMsiPackage");
			Package package = this.Packages.Find(p => p.Id.ToUpperInvariant().Equals(e.PackageId.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase));
			if(package != null)
			{
			this.Engine.Log(LogLevel.Standard, string.Format("Detected PackageId={0},Operation={1},Product Code=[{2}]", e.PackageId, e.Operation, e.ProductCode));

			package.Operation = e.Operation;
			package.RelatedMsiVersions.Add(e.Version);

			if (e.Operation == RelatedOperation.MinorUpdate)
			{
				package.ProductCode = e.ProductCode;

				// A per-machine related install with this product code is marked Absent and
				// RemoveExisting. RemoveExisting() then uninstalls it before the install plan
				// starts.
				if (e.ProductCode == "{D7ECC97D-98DB-4A83-9807-E997B13B78DD}" && e.PerMachine)
				{
					package.State = PackageState.Absent;
					package.RemoveExisting = true;
				}

			}
			else if (e.Operation == RelatedOperation.MajorUpgrade)
			{
				// A related install with one of these product codes and the same version as the
				// package counts as a bitness conflict.
				if (e.ProductCode == "{0F8C9FE7-AB88-4DA5-8F63-6FAA453FC0D7}"
					|| e.ProductCode == "{98AFF88B-9A2A-406C-A07E-44B5B646183C}"
					|| e.ProductCode == "{79EACCF9-4DFF-4232-BA0D-9C88C8FF5397}"
					|| e.ProductCode == "{F99A415D-3CBF-4A7D-A41E-D6E6A70C8649}")
				{
					if (e.Version == package.Version)
					{
						package.AddConflictType(ConflictType.BitnessMissmatch);
						this.Engine.Log(LogLevel.Standard, string.Format("Conflict ProductCode=[{0}]", e.ProductCode));
					}
				}
				this.Engine.Log(LogLevel.Standard, string.Format("Is DetectedPackage [{0}] PerMachine = [{1}].", e.PackageId, e.PerMachine));
				// A per-user earlier install of a package whose id contains one of these names
				// gets a PreviousPerUserInstallation conflict.
				if (package.Id.ToUpperInvariant().Contains("TOADDATAMODELER") && !e.PerMachine)
				{
					package.AddConflictType(ConflictType.PreviousPerUserInstallation);
				}
				if (package.Id.ToUpperInvariant().Contains("SQLOPTIMIZERFORDB2LUW") && !e.PerMachine)
				{
					package.AddConflictType(ConflictType.PreviousPerUserInstallation);
				}
				if (package.Id.ToUpperInvariant().Contains("SQLOPTIMIZERFORDB2ZOS") && !e.PerMachine)
				{
					package.AddConflictType(ConflictType.PreviousPerUserInstallation);
				}
				if (package.Id.ToUpperInvariant().Contains("TOADFORDB2") && !e.PerMachine)
				{
					package.AddConflictType(ConflictType.PreviousPerUserInstallation);
				}
			}

				package.RelatedMsiPackageResult = e.Result; 
			}
		}

		//DetectRelatedBundle
		private void Business_DetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
		{
			LogEvent("DetectRelatedBundle");
		}

		//DetectPriorBundle
		private void Business_DetectPriorBundle(object sender, DetectPriorBundleEventArgs e)
		{
			LogEvent("DetectPriorBundle");
		}

		//DetectPackageComplete
		private void Business_DetectPackageComplete(object sender, DetectPackageCompleteEventArgs e)
		{
			// Copies the detected state into the matching Package, with two exceptions for
			// particular products. It then checks whether the opposite-architecture build of the
			// same product is also present. The redistributable is skipped, and a nonzero status
			// is reported after the Package update.
			string mutualarch = string.Empty;
			string productcode = string.Empty;
			if (e.PackageId != NetFx45Redist)
			{
				Package package = this.Packages.Find(p => p.Id.ToUpperInvariant().Equals(e.PackageId.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase));
				if (package != null)
				{
					// The first special case moves an Unknown state to Absent. The second keeps a
					// minor-update package Absent even though the engine reports it present. In
					// both cases the mutual-exclusion check below is skipped.
					if (package.ProductName.ToUpperInvariant().Equals("BENCHMARKFACTORY", StringComparison.OrdinalIgnoreCase) &&
					    e.State == PackageState.Absent && package.State == PackageState.Unknown)
					{
						package.State = PackageState.Absent;
					}
					else if (package.ProductName.ToUpperInvariant().Contains("TOADFORSAP") &&
						e.State == PackageState.Present && package.State == PackageState.Absent && package.Operation == RelatedOperation.MinorUpdate)
					{
						package.State = PackageState.Absent;
					}
					else
					{
						// A failed detection leaves the previous Package.State unchanged.
						if (e.Status == 0)
						{
							package.State = e.State; // get the package state 
						}

						// Begin mutual exclusive check
						if (package.Id.ToUpper().StartsWith("CODETESTERORACLE"))
						{
							productcode = "{FBEA5C66-F632-4F1C-A6EF-5F60B9C3173E}";
						}
						else if (package.Id.ToUpper().StartsWith("SQLNAVIGATOR_TRIAL"))
						{
							productcode = "{FB895F8D-3D4D-4D1A-AC0A-B70C310A6C8A}";
						}
						else if (package.Id.ToUpper().StartsWith("SQLNAVIGATOR"))
						{
							productcode = "{B6C029A2-2F1E-43CB-8DE6-BBDE64B943C5}";
						}
						else if (package.Id.ToUpper().StartsWith("TOADFORSAP"))
						{
							productcode = "{D7ECC97D-98DB-4A83-9807-E997B13B78DD}";
						}
						else if (package.Id.ToUpper().StartsWith("TOADFORSQLSERVER"))
						{
							productcode = "{55E01BC6-8B89-49DB-A15C-DBACD2587314}";
						}

						// Packages without a known product code skip the mutual-exclusion check.
						if(productcode != string.Empty)
						{
							Microsoft.Deployment.WindowsInstaller.ProductInstallation installation = AllInstallations.Find(p => p.ProductCode == productcode);
							if (installation != null)
							{
								LogEvent("DetectPackageComplete", string.Format("Find the installed Product, PackageId=[{0}], Version=[{1}], IsInstalled=[{2}]", installation.AdvertisedPackageName, installation.ProductVersion, installation.IsInstalled.ToString()));

								// The opposite architecture comes from the installed package name.
								// A name containing "X86" (case-insensitive) leads to a search for
								// the X64 Package, and any other name leads to X86.
								if (installation.AdvertisedPackageName.ToUpper().Contains(ArchitectureX86))
								{
									mutualarch = ArchitectureX64;
								}
								else
								{
									mutualarch = ArchitectureX86;
								}

								Package detectedInstallationPackage = Packages.Find(p => p.ProductCode == installation.ProductCode && p.Architecture.ToUpper() == mutualarch && p.Version == installation.ProductVersion);

								// The conflict is added only when the opposite-architecture
								// Package, at the installed version, is present and this package
								// is also detected present.
								if(detectedInstallationPackage != null && detectedInstallationPackage.State == PackageState.Present && e.State == PackageState.Present)
								{
									package.AddConflictType(ConflictType.MutualExclusive);
								}
							}
						}
						//End
					}
				}
			}
			if (e.Status != 0)
			{
				string[] param = new string[0];
				string errorMessage = "Unknown Error";
				ErrorEventArgs args = new ErrorEventArgs(ErrorType.WindowsInstaller, "DetectPackageComplete", e.Status, errorMessage, 0, param, 0);
				Business_Error(sender, args);
			}

			LogEvent("DetectPackageComplete", string.Format("PackageId=[{0}], State=[{1}], Status=[0x{2}]", e.PackageId, e.State, e.Status.ToString("X")));
			LogEventStatus("DetectPackageComplete", e.Status);
		}

		/// <summary>
		/// Reads the ProductCode attribute of the WixPackageProperties element for the package id
		/// from the data file next to the assembly. If several elements match, the last one wins. A
		/// missing file, a missing attribute or any exception leaves the result empty.
		/// </summary>
		private string GetProductCodeFromBAData(string PackageId)
		{
			string ProductCode = string.Empty;

			string xmlpath = Path.Combine(Location, "BootstrapperApplicationData.xml");
			// The id is inserted inside single quotes, so an id containing a quote makes the XPath
			// invalid; the catch then logs the error and an empty string is returned.
			string searchkey = string.Format("/def:BootstrapperApplicationData/def:WixPackageProperties[@Package='{0}']", PackageId);

			try
			{
				XmlDocument xmldoc = new XmlDocument();
				// Without a resolver, loading does not fetch any external DTD or entity.
				xmldoc.XmlResolver = null;
				xmldoc.Load(xmlpath);

				XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmldoc.NameTable);
				nsmgr.AddNamespace("def", "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData");

				XmlNodeList nodelist = xmldoc.SelectNodes(searchkey, nsmgr);

				foreach (XmlNode node in nodelist)
				{
					XmlAttribute attr = node.Attributes["ProductCode"];
					if (attr != null) 
					{
						ProductCode = attr.Value;
					}
				}
			}
			catch (Exception e)
			{
				this.Engine.Log(LogLevel.Standard, string.Format("*** Exception Message=[{0}]", e.Message));
			}

			return ProductCode;
		}
	
		//DetectPackageBegin
		private void Business_DetectPackageBegin(object sender, DetectPackageBeginEventArgs e)
		{
			// Creates a Package the first time an id is seen. Ids are compared case-insensitively.
			// Later detects skip existing entries, so the fields set here are computed once per
			// run.
			string productName = "";
			this.LogEvent(string.Format("DetectpackageBegin: {0}", e.PackageId));
			if (e.PackageId != NetFx45Redist)
			{
				if (!Packages.Exists(p => p.Id.ToUpperInvariant().Equals(e.PackageId.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase)))
				{
					Package package = new Package(e.PackageId);
					// Tags come from ShortName + "_TAGS" in upper case; a value of "a,b" becomes
					// ["a", "b"].
					String Tags = this.Engine.StringVariables[package.ShortName.ToUpper() + PostfixTags.ToUpper()];

					package.Tags = Tags.Split(',').ToList<string>();

					package.ProductCode = GetProductCodeFromBAData(e.PackageId);
					if (package.ProductCode != string.Empty)
					{
						LogEvent(string.Format("Detected package Code: [{0}] for Package [{1}],State [{2}]", package.ProductCode, e.PackageId, package.State));
						Microsoft.Deployment.WindowsInstaller.ProductInstallation productInstall = AllInstallations.Find(i => i.ProductCode == package.ProductCode);
						if (productInstall != null)
						{
							// An unmanaged per-user installation of the same product code adds a
							// CurrentPerUserInstallation conflict. PlanPackageBegin reads that
							// conflict later.
							if (productInstall.Context == UserContexts.UserUnmanaged)
							{
								this.Engine.Log(LogLevel.Standard, "CurrentPerUserInstallation conflict found.");
								package.AddConflictType(ConflictType.CurrentPerUserInstallation);
							}
						}
						else
						{
							LogEvent(string.Format("Package Code: [{0}] for package {1} not be found on local", package.ProductCode, e.PackageId));
						}
					}
					else
					{
						LogEvent(string.Format("Package Code: [{0}] for package {1} cannot be found in Bootstrapperapplicationdata", package.ProductCode, e.PackageId));
					}

					Int64 suiterevision = this.Engine.NumericVariables["SuiteRevision"];
					// The suite name replaces the %suite_name% token in the install directory.
					// With SuiteName "S", a value of "C:\Apps\%suite_name%" becomes "C:\Apps\S".
					productName = this.Engine.StringVariables["SuiteName"];

					if (package.Style == Package.PackageStyle.MSI || package.Style == Package.PackageStyle.EXE)
					{
						package.InstallDir = this.Engine.StringVariables[package.ShortName + PostfixInstallDir].Replace("%suite_name%", productName);
					}

					//Multilang Check
					if (package.Cultures.Count > 1)
					{
						// Each culture's display name variable is formed by replacing MULTILANG in
						// the short name. For "P_MULTILANG" and culture EN, the variable read is
						// "P_EN_DISPLAYNAME". Names are added in Cultures order.
						foreach (Cultures culture in package.Cultures)
						{
							string displayname = package.ShortName.Replace(Business.LanguageMultilang, culture.ToString() + Business.PostfixDisplayName);
							LogEvent(string.Format("Added Product It's Display Name: {0}, Culture :{1}", package.Id, culture.ToString()));
							package.DisplayNames.Add(this.Engine.StringVariables[displayname]);
						}
					}
					else
					{
						package.DisplayNames.Add(this.Engine.StringVariables[package.ShortName + PostfixDisplayName]);
						LogEvent(string.Format("Added Product It's Display Name: {0}", package.Id));
					}

					// make prerequisite check list for each package
					if (package.ProductName != null)
					{
						// Packages matching these names require the framework and the C++ runtime.
						// A missing component becomes a conflict on the package, not a failure of
						// detection.
						if (package.ProductName.ToUpper().Contains("TOADFORDB2") || package.ProductName.ToUpper().Contains("TOADFORSAP") || package.ProductName.ToUpper().Contains("TOADFORSQLSERVER"))
						{
							package.PrerequisiteList.Add(ComponentPrerequistes.MicrosoftDotNetFramework471);
							if (!CheckDotNetFramework471Component()) // add check the dot net redistribute is exist or not 
							{
								this.Engine.Log(LogLevel.Standard, "Prerequisite DotNet 4.7.1 not installed in system.");
								package.AddConflictType(ConflictType.MissingDotNet47PlusPrerequisite);
							}
							
							package.PrerequisiteList.Add(ComponentPrerequistes.MicrosoftVisualCRedistributable2015);
							if (!CheckVSRedist2015Component(package.Architecture)) // add check the vc redist version is NOT lesser than 2015 and 
																				   //have the correct architecture version installed
							{
								this.Engine.Log(LogLevel.Standard, "Microsoft Visual C++ 2015 redistributable or above not installed in system.");
								package.AddConflictType(ConflictType.MissingVCredistPackage);
							}
						}
						else if (package.ProductName.ToUpper().Contains("BENCHMARKFACTORY") && package.Version.Major >= 8)
						{
							package.PrerequisiteList.Add(ComponentPrerequistes.UniversalCRuntimeBaseDll);
                            // For this product, the runtime is checked only for major version 8 or
                            // later.
                            if (!CheckUniversalCRuntimeDLL(package.Architecture)) // add check the presence of visual c++ universal c run time along with the correct architecture version
                            {											
								package.AddConflictType(ConflictType.MissingUniversalCRuntimeBaseDll);
							}
						}
						else if (package.ProductName.ToUpper().Contains("TOADFORORACLE"))
						{
							// These products list an Oracle client of matching bitness as a
							// prerequisite, but nothing is checked here. Any other architecture
							// string adds no client.
							if (package.Architecture.ToUpperInvariant() == ArchitectureX86)
							{
								package.PrerequisiteList.Add(ComponentPrerequistes.Oracle32bitClient);
							}
							else if (package.Architecture.ToUpperInvariant() == ArchitectureX64)
							{
								package.PrerequisiteList.Add(ComponentPrerequistes.Oracle64bitClient);
							}
						}
					}

					// Packages are appended in the order the engine detects them.
					Packages.Add(package);
				}
				else
				{
					this.Engine.Log(LogLevel.Standard, string.Format("Package {0} already exists. Will not add.", e.PackageId));
				}
			}
		}
		/// <summary>
		/// EvaluateCondition evaluates the text with the engine's condition syntax against bundle
		/// variables.
		/// </summary>
		public bool CheckDotNetFramework471Component()
		{
			// 461308 is the lowest .NET 4.7.1 release number (461310 on systems other than Windows 10
			// 1709). DotNet47PlusVersion is a bundle variable.
			return this.Engine.EvaluateCondition("DotNet47PlusVersion >= 461308");
		}

		/// <summary>
		/// It delegates to the ucrtbase.dll presence check rather than to a version check.
		/// </summary>
		public bool CheckVSRedist2017Component(string packageArchitecture)
		{
			return CheckUniversalCRuntimeDLL(packageArchitecture);
		}

		/// <summary>
		/// Reads the bundle's runtime search variables for the package's bitness; any architecture
		/// other than X64 uses the X86 variables. It returns true only when the Exists flag is 1
		/// and the found version has major 14, so 14.16 passes and a missing or unset version
		/// fails.
		/// </summary>
		public bool CheckVSRedist2015Component(string packageArchitecture)
		{
			Version result = null;
			if (packageArchitecture.ToUpperInvariant() == ArchitectureX64)
			{
				if (this.Engine.NumericVariables["VCredist14_X64Exists"] == 1)
				{
					result = this.Engine.VersionVariables["VCredist14_X64Version"]; //MS VC++ 14.0 (2015) X64 Exists
				}
			}
			else
			{
				if (this.Engine.NumericVariables["VCredist14_X86Exists"] == 1)
				{
					result = this.Engine.VersionVariables["VCredist14_X86Version"]; //MS VC++ 14.0 (2015) X86 Exists
				}
			}

			if (result != null && result.Major == 14)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// On a 64-bit OS, 32-bit system DLLs are in SysWOW64, so an X86 package is checked there.
		/// Any other case uses system32. Both paths assume Windows is in C:\Windows.
		/// </summary>
		public bool CheckUniversalCRuntimeDLL(string packagearch)
		{
			string systempath = String.Empty;
			//30104 Verify that the correct architecture version of the VisualC++ version is being checked
			if (Environment.Is64BitOperatingSystem && packagearch.ToUpperInvariant() == ArchitectureX86)
				systempath = @"C:\Windows\SysWOW64";
			else
				systempath = @"C:\Windows\system32";

			if (File.Exists(Path.Combine(systempath, "ucrtbase.dll")))
			{
				return true;
			}
			else
			{
				this.Engine.Log(LogLevel.Standard, string.Format("The system presence bit is {0} ", systempath + @"\" + "ucrtbase.dll"));
				return false;
			}
		}

		//DetectMsiFeature
		private void Business_DetectMsiFeature(object sender, DetectMsiFeatureEventArgs e)
		{
			LogEvent("DetectMsiFeature");
		}

		//DetectForwardCompatibleBundle
		private void Business_DetectForwardCompatibleBundle(object sender, DetectForwardCompatibleBundleEventArgs e)
		{
			LogEvent("DetectForwardCompatibleBundle");
		}

		/// <summary>
		/// Shows every package id and state in one message box.
		/// </summary>
		private void ShowPackages()
		{
			string packages = string.Empty;
			foreach (Package package in this.Packages)
			{
				packages += string.Format("Id=[{0}], State=[{1}]\n", package.Id, package.State);
			}
			MessageBox.Show(packages);
		}

		//DetectComplete
		private void Business_DetectComplete(object sender, DetectCompleteEventArgs e)
		{
			// Fills the product selection page once detection finishes, provided that page is
			// current. Any other page only gets the status logging.
			LogEvent("DetectComplete", string.Format("Status=[0x{0}]", e.Status.ToString("X")));
			LogEventStatus("DetectComplete", e.Status);

			this.DetectStarted = false;

			if (this.CurrentUserControl != null)
			{
				if (this.CurrentUserControl is ProductSelection)
				{

				  // Install flags are set before AddPackages so the page shows detected products
				  // already marked.
				  SetInstalledFlag();
					ProductSelection productSelectionPage = this.CurrentUserControl as ProductSelection;
					this.Engine.Log(LogLevel.Standard, "*** Invoking AddPackages");
					try
					{
						bool handleCreated = false;
						// The page may not have a window handle yet, so the handler checks up to
						// 10 times, one second apart. This blocks the engine thread for up to
						// about 10 seconds; if no handle appears, AddPackages is simply not
						// called.
						int tryCounter = 10;
						while (!handleCreated && tryCounter > 0)
						{
							if (productSelectionPage.IsHandleCreated)
							{
								this.Engine.Log(LogLevel.Standard, "Handle was created.");
								handleCreated = true;
								productSelectionPage.AddPackages();
							}
							else
							{
								this.Engine.Log(LogLevel.Standard, "Handle has not been created.");
								System.Threading.Thread.Sleep(1000);
								tryCounter--;
							}
						}
					}
					catch (Exception ex)
					{
						this.Engine.Log(LogLevel.Standard, string.Format("*** Exception *** Message=[{0}]", ex.Message));
					}
				}
			}
			else
			{
				this.Engine.Log(LogLevel.Standard, "CurrentUserControl is null.");
			}
		}
		
		
		/// <summary>
		/// Logs only installed products whose upper-cased publisher matches one of the listed
		/// names, ignoring case.
		/// </summary>
		private void LogAllInstallations()
		{
			this.Engine.Log(LogLevel.Standard, "*** Begin all products log.");
			string[] manufs = {"QUEST SOFTWARE",
  				"QUEST SOFTWARE, INC.", 
  				"Quest SOFTWARE, INC", 
  				"DELL", 
  				"DELL INC."};
			string publisher = string.Empty;

			foreach (Microsoft.Deployment.WindowsInstaller.ProductInstallation productInstallation in AllInstallations)
			{
				if (productInstallation != null)
				{
					//Only log the products from the suite's publishers
					if (productInstallation.Publisher != null)
					{
						// When Publisher is null, publisher keeps the value from the previous
						// product in the loop.
						publisher = productInstallation.Publisher.ToUpperInvariant();
					}
					if (Array.Exists(manufs, m => string.Compare(publisher, m, StringComparison.InvariantCultureIgnoreCase) == 0))
					{
					  string message = string.Format("ProductName=[{0}], ProductVersion=[{1}], Publisher=[{2}], Context=[{3}], ProductCode=[{4}].",
						  productInstallation.ProductName, productInstallation.ProductVersion, productInstallation.Publisher, productInstallation.Context.ToString(), productInstallation.ProductCode);
					  this.Engine.Log(LogLevel.Standard, message);
					}
				}
				else
				{
					this.Engine.Log(LogLevel.Standard, "*** the <installation> list is null");
				}
			}
			this.Engine.Log(LogLevel.Standard, "*** End all products log.");
		}

		//DetectBegin
		private void Business_DetectBegin(object sender, DetectBeginEventArgs e)
		{
			// Conflicts are cleared at the start of each detect because the detect handlers add
			// them again. UpdatePanel starts a detect on several steps.
			LogEvent("DetectBegin");

			DetectStarted = true;

			foreach (Package product in this.Packages)
			{
				product.ConflictList.Clear();
			}

			// The product snapshot is refreshed here so that lookups during this detect reflect
			// any removals made by RemoveExisting.
			this.AllInstallations = Microsoft.Deployment.WindowsInstaller.ProductInstallation.GetProducts(null, null, UserContexts.All).ToList(); //This gets all package on this machine
			if (this.AllInstallations != null)
			{
				LogAllInstallations();
			}
			else
			{
				this.Engine.Log(LogLevel.Standard, string.Format("the <allInstallations> list is null."));
			}
		}

		//CacheVerifyComplete
		private void Business_CacheVerifyComplete(object sender, CacheVerifyCompleteEventArgs e)
		{
			// A TryAgain result leaves the engine to retry. The counter is lowered so that the
			// retried acquire, which increments it again, shows the same index. Every other failed
			// verification is forced to Error and reported as a hash mismatch.
			LogEvent("CacheVerifyComplete", string.Format("Status=[0x{0}], Result=[{1}]", e.Status.ToString("X"), e.Result));
			LogEventStatus("CacheVerifyComplete", e.Status);

			if (e.Status != 0)
			{
				if (e.Result != Result.TryAgain)
				{
					e.Result = Result.Error;
					string[] param = new string[0];
					string errorMessage = "Hash mismatch on download: The file downloaded does not match the file requested.";
					ErrorEventArgs args = new ErrorEventArgs(ErrorType.HttpServerAuthentication, e.PackageId, e.Status, errorMessage, 0, param, 0);
					Business_Error(sender, args);
				}
				else
				{
					currentProduct--;
					this.Engine.Log(LogLevel.Standard, string.Format("Result=[{0}].", e.Result));
				}
			}
		}

		//CacheVerifyBegin
		private void Business_CacheVerifyBegin(object sender, CacheVerifyBeginEventArgs e)
		{
			LogEvent("CacheVerifyBegin");
		}

		//CachePackageComplete
		private void Business_CachePackageComplete(object sender, CachePackageCompleteEventArgs e)
		{
			// A nonzero status with an Ok result is only recorded, while any other result is
			// forced to Error and reported on the package.
			LogEvent("CachePackageComplete", string.Format("Result=[{0}]", e.Result));
			LogEventStatus("CachePackageComplete", e.Status);

			if (e.Status != 0)
			{
				if (e.Result != Result.Ok)
				{
					e.Result = Result.Error;
					string[] param = new string[0];
					string errorMessage = "Https Error: mismatch the file IDs or the file services unreachable";
					ErrorEventArgs args = new ErrorEventArgs(ErrorType.WindowsInstaller, e.PackageId, e.Status, errorMessage, 0, param, 0);
					Business_Error(sender, args);
				}
			}
		}

		//CachePackageBegin
		private void Business_CachePackageBegin(object sender, CachePackageBeginEventArgs e)
		{
			LogEvent("CachePackageBegin", string.Format("PackageId=[{0}]", e.PackageId));
		}

		//CacheComplete
		private void Business_CacheComplete(object sender, CacheCompleteEventArgs e)
		{
			LogEvent("CacheComplete", string.Format("Status=[0x{0}]", e.Status.ToString("X")));
			LogEventStatus("CacheComplete", e.Status);
		}

		//CacheBegin
		private void Business_CacheBegin(object sender, CacheBeginEventArgs e)
		{
			LogEvent("CacheBegin");
			// Caching counts products from 1 again, separately from the execute phase.
			currentProduct = 0;
		}

		//CacheAcquireProgress
		private void Business_CacheAcquireProgress(object sender, CacheAcquireProgressEventArgs e)
		{
			if (!cacheAquiredProgressEventPackageIds.Contains(e.PackageOrContainerId))
			{
				LogEvent("CacheAcquireProgress");
				cacheAquiredProgressEventPackageIds.Add(e.PackageOrContainerId);
			}
			// Only the installation page shows acquire progress, so during uninstall progress is
			// only logged.
			if (this.CurrentUserControl is ProductInstallation)
			{
				(this.CurrentUserControl as ProductInstallation).SetOverallAquireProgress(e.OverallPercentage);
				LogEvent("CacheAcquireProgress", string.Format("Package = {0}, Status = {1}", e.PackageOrContainerId, e.Result));
			}
		}

		//CacheAcquireComplete
		private void Business_CacheAcquireComplete(object sender, CacheAcquireCompleteEventArgs e)
		{
			// A failed acquire is reported on the package or container id before the page is
			// updated with the current index out of the selected count.
			LogEvent("CacheAcquireComplete", string.Format("Status = {0}", e.Status));
			if (e.Status != 0)
			{
				string[] param = new string[0];
				string errorMessage = "HTTP Error: Download Interrupted.";
				ErrorEventArgs args = new ErrorEventArgs(ErrorType.HttpServerAuthentication, e.PackageOrContainerId, e.Status, errorMessage, 0, param, 0);
				Business_Error(sender, args);
			}

			ProductInstallation Install = this.CurrentUserControl as ProductInstallation;
			Install.ShowCacheAcquireComplete(e.PayloadId, currentProduct, selectedProducts);
		}

		//CacheAcquireBegin
		private void Business_CacheAcquireBegin(object sender, CacheAcquireBeginEventArgs e)
		{
			LogEvent("CacheAcquireBegin");
			// The payload's package id is matched to Package.Id here. The match is case-insensitive
			// because engine ids and Package.Id can differ in case.
			Package package = this.Packages.Find(p => p.Id.ToUpperInvariant().Equals(e.PackageOrContainerId.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase));
			ProductInstallation Install = this.CurrentUserControl as ProductInstallation;
			// The redistributable has no Package, so it gets a fixed label. Other ids show their
			// first display name.
			Install.SetProductName(e.PackageOrContainerId == NetFx45Redist ? ".NET Framework 4.5" : package.DisplayNames[0]);
			// The pre-increment makes the first acquired payload show 1; with two selected
			// products the steps read 1 of 2, then 2 of 2.
			Install.ShowCacheAcquireBegin(e.PayloadId, ++currentProduct, selectedProducts);
			Install.ShowProduct(true);
		}

		//ApplyComplete
		private void Business_ApplyComplete(object sender, ApplyCompleteEventArgs e)
		{
			// Ends the run in the UI. An install moves to the Final step and a removal turns Next
			// into Finish. A restart request is stored for Shutdown, and Next is enabled in both
			// cases.
			LogEvent("ApplyComplete", string.Format("Status=[0x{0}]", e.Status.ToString("X")));
			LogEventStatus("ApplyComplete", e.Status);

			switch (this.Command.Action)
			{
				case LaunchAction.Install:
					ProductInstallation Install = this.CurrentUserControl as ProductInstallation;
					Install.ShowApplyComplete();
					// The step is set directly rather than through DoNext, so none of DoNext's
					// step checks run on the way to Final.
					this.currentStep = InstallerSteps.Final;
					UpdatePanel();
					this.mainForm.Invoke(new MethodInvoker(() => { this.mainForm.UpdateWizardSteps(); }));
					break;
				case LaunchAction.Uninstall:
				case LaunchAction.Modify:
					ProductUninstallation Uninstall = this.CurrentUserControl as ProductUninstallation;


					this.mainForm.SetCancelVisible(false);
					this.mainForm.Invoke(new MethodInvoker(() => { Uninstall.SetOverallExecuteProgressFastTo100(); }));
					Uninstall.ShowApplyComplete();
					// Apply events arrive on an engine thread. The button text, the wizard steps and
					// the bar's jump to 100 are marshalled to the form thread, while the other form
					// calls rely on the form handling this itself.
					if (this.mainForm.InvokeRequired)
					{
						this.mainForm.Invoke(new MethodInvoker(() => { this.mainForm.SetNextText(strings.rsFinish); }));
					}
					else
					{
						this.mainForm.SetNextText(strings.rsFinish);
					}
					this.mainForm.SetCloseButtonEnable(true);
					this.mainForm.SetNextVisible(true);
					break;
			}
			if (e.Restart == ApplyRestart.RestartRequired)
			{
				restartRequired = true;
			}

			this.mainForm.SetNextEnabled(true);
		}

		//ApplyBegin
		private void Business_ApplyBegin(object sender, ApplyBeginEventArgs e)
		{
			// Shows restore-point text on the page that matches the launch action.
			LogEvent("ApplyBegin");
			switch (this.Command.Action)
			{
				case LaunchAction.Install:
					ProductInstallation Install = this.CurrentUserControl as ProductInstallation;
					Install.ShowRestorePointText();
					break;
				case LaunchAction.Uninstall:
				case LaunchAction.Modify:
					ProductUninstallation Uninstall = this.CurrentUserControl as ProductUninstallation;
					Uninstall.ShowRestorePointText();					
					break;
			}
		}

		/// <summary>
		/// Deserializes the same data file that GetProductCodeFromBAData queries. If it fails, the
		/// error is logged and bootstrapperData stays as it was.
		/// </summary>
		private void LoadBootstrapperApplicationData()
		{
			try
			{
				XmlSerializer ser = new XmlSerializer(typeof(BootstrapperApplicationData));
				using (FileStream fileStream = new FileStream((Path.Combine(this.Location, "BootstrapperApplicationData.xml")), FileMode.Open))
				{
					bootstrapperData = (BootstrapperApplicationData)ser.Deserialize(fileStream);
				}
			}
			catch (Exception ex)
			{
				this.Engine.Log(LogLevel.Standard, string.Format("*** Exception Message=[{0}]", ex.Message));
			}
		}

		/// <summary>
		/// The order matters: exception handlers come first, then the product snapshot and the
		/// single-instance check. After that come the suite settings, the step list and the event
		/// hooks, and the form loop runs last. Any SystemException escaping this sequence is
		/// logged, shown and ends the engine with code 1.
		/// </summary>
		protected override void Run()
		{
			try
			{
				System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

				// With CatchException, exceptions on the UI thread go to
				// Application_ThreadException instead of the domain handler.
				System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

				//This gets all package on this machine
				this.AllInstallations = Microsoft.Deployment.WindowsInstaller.ProductInstallation.GetProducts(null, null, UserContexts.All).ToList();
				if (this.AllInstallations != null)
				{
					LogAllInstallations();
				}
				else
				{
					this.Engine.Log(LogLevel.Standard, string.Format("the <allInstallations> list is null."));
				}
				
				// WaitOne waits up to 5 ms. If another process owns the mutex, the user sees a
				// message and both the engine and the process exit with code 0.
				Mutex mutex = new Mutex(false, "global//" + mutexName);
				if (!mutex.WaitOne(5, false))  
				{
					MessageBox.Show(strings.rsInstallerAlreadyRunning, this.Engine.StringVariables["SuiteName"], MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.Engine.Quit(0);
					System.Environment.Exit(0);
					return;
				}
				else
				{
					LoadBootstrapperApplicationData();

					// This must exist before any license check, since KeyList and the license
					// calls read its product data.
					InstallerKeyData = new InstallerKeyData(this);

					LogTelemetry();
					// The numeric variable is cast straight to Cultures; a value with no named
					// member is still stored.
					this.InstallerSettings.Culture = (Cultures)this.Engine.NumericVariables["SuiteCulture"];

					// Architecture names other than X86 and X64 leave the details and
					// Is64BitInstaller unchanged.
					switch (this.Engine.StringVariables["SuiteArchitecture"].ToUpperInvariant())
					{
						case ArchitectureX86:
							this.InstallerDetails.Architecture = Architecture.x86;
							this.Is64BitInstaller = false;
                            break;
						case ArchitectureX64:
							this.InstallerDetails.Architecture = Architecture.x64;
							this.Is64BitInstaller = true;
							break;
						default:
							break;
					}

					// A 64-bit suite on a 32-bit OS is refused before any UI is shown.
					if (this.InstallerDetails.Architecture == Architecture.x64 && !System.Environment.Is64BitOperatingSystem)
					{
						MessageBox.Show(strings.rs64InstallerOn86ArchErrorAndGetSupport);
						this.Engine.Quit(0);
						System.Environment.Exit(0);
						return;
					}

					this.InstallerDetails.Name = this.Engine.StringVariables["SuiteName"];
					// Boolean.Parse accepts only "True" or "False" (case-insensitive). Anything
					// else throws FormatException, which the outer catch treats as fatal.
					this.InstallerDetails.IsMultilang = Boolean.Parse(this.Engine.StringVariables["IsMultilang"]);

					// Only Install, Uninstall and Modify add steps. For other actions Steps stays
					// empty and Steps.First() throws InvalidOperationException, handled by the
					// outer catch.
					switch (this.Command.Action)
					{
						case LaunchAction.Install:
							Steps.Add(InstallerSteps.Welcome);
							Steps.Add(InstallerSteps.LicenseAgreement);
							Steps.Add(InstallerSteps.ProductLicensing);
							Steps.Add(InstallerSteps.ProductSelection);
							Steps.Add(InstallerSteps.DestinationSelection);
							Steps.Add(InstallerSteps.Prerequisite);
							Steps.Add(InstallerSteps.Installation);
							Steps.Add(InstallerSteps.Final);
							break;
						case LaunchAction.Uninstall:
						case LaunchAction.Modify:
							Steps.Add(InstallerSteps.ProductSelection);
							Steps.Add(InstallerSteps.Uninstallation);
							break;
					}
                
					currentStep = Steps.First();

					HookEvents();

					// A position of (-1, -1) means the form has not been shown yet, so the first
					// form is centered and later ones reuse the previous bounds.
					Point position = new Point(-1, -1);
					Size size = new Size();
					// Each pass builds a new form and rebuilds the current step's page in
					// UpdatePanel. The loop repeats as long as a page sets UIReloadRequest before
					// the dialog closes.
					do
					{
						mainForm = new MainForm(this);
						MainFormHandle = mainForm.Handle;
						if (position == new Point(-1, -1))
						{
							mainForm.StartPosition = FormStartPosition.CenterScreen;
						}
						else
						{
							mainForm.StartPosition = FormStartPosition.Manual;
							mainForm.Location = position;
							mainForm.Size = size;
						}
						mainForm.businessObj = this;
						UpdatePanel();
						mainForm.UpdateWizardSteps();
						UIReloadRequest = false; //100879
						DialogResult result = mainForm.ShowDialog();
						// On a reload from product selection, the selected row and directory are
						// captured so the rebuilt page can restore them.
						if (UIReloadRequest && currentStep == InstallerSteps.ProductSelection)//100879
						{
							selectedProductIndex = (this.CurrentUserControl as ProductSelection).SelectedRow;
							directory = (this.CurrentUserControl as ProductSelection).Directory;
						}
						position = mainForm.Location;
						size = mainForm.Size;
					} while (UIReloadRequest == true);
					// The mutex must stay referenced until the form loop ends, otherwise it could
					// be collected early and its ownership lost while the wizard is still open.
					GC.KeepAlive(mutex);
					if (this.Engine != null)
					{
						// Packages is cleared before quitting, so handlers that run afterwards
						// find no package list.
						Packages = null;
						this.Engine.Quit(0);
					}
				}
			}
			catch (SystemException ex)
			{
				this.Engine.Log(LogLevel.Standard, string.Format("*** EXCEPTION *** TargetSite=[{0}], Message=[{1}].", ex.TargetSite, ex.Message));
				MessageBox.Show(ex.Message, "Fatal exception.");
				this.Engine.Quit(1);
			}
		}

		/// <summary>
		/// Logs the exception, shows it with a help link over the main form, and ends the engine
		/// with code 101.
		/// </summary>
		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs args)
		{
			Exception ex = (Exception)args.ExceptionObject;
			this.Engine.Log(LogLevel.Error, string.Format("*** EXCEPTION *** TargetSite=[{0}], Message=[{1}].", ex.TargetSite, ex.Message));
			MessageBox.Show(mainForm, ex.Message, strings.rsFatalMsg, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, "https://support.vendor.example/kb/207974", "keyword");
			this.Engine.Quit(101);
		}

		/// <summary>
		/// Uses the same handling as the domain handler, for exceptions raised on the UI thread.
		/// </summary>
		private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs args)
		{
			Exception ex = args.Exception;
			this.Engine.Log(LogLevel.Error, string.Format("*** EXCEPTION *** TargetSite=[{0}], Message=[{1}].", ex.TargetSite, ex.Message));
			MessageBox.Show(mainForm, ex.Message, strings.rsFatalMsg, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, "https://support.vendor.example/kb/207974", "keyword");
			this.Engine.Quit(101);
		}

		public void CloseMainForm()
		{
			this.mainForm.Close();
		}

		/// <summary>
		/// Marks present packages without a mutual-exclusion conflict, plus the assistant package,
		/// as selected. It never sets Install back to 0.
		/// </summary>
		public void SetInstalledFlag()
		{
			foreach (Package package in Packages)
			{
				if ((package.State == PackageState.Present && !package.ConflictList.Contains(ConflictType.MutualExclusive)) || package.Id == "ToadInstallerAssitant")
				{
					package.Install = 1;
				}
			}
		}

		/// <summary>
		/// Runs on the form thread from the Installation step. It synchronously uninstalls each
		/// selected package flagged RemoveExisting, using Windows Installer with REBOOT="R" so
		/// reboots are suppressed. If anything was removed, it starts a new Detect so package
		/// states reflect the removal.
		/// </summary>
		public void RemoveExisting()
		{
			bool criticalchanges = false;
			foreach (Package package in Packages)
			{
				if (package.RemoveExisting && package.Install == 1)
				{
					criticalchanges = true;
					this.Engine.Log(LogLevel.Standard, String.Format("*** START UNINSTALL {0} ***", package.ProductCode));
					Microsoft.Deployment.WindowsInstaller.Installer.ConfigureProduct(package.ProductCode, 0, InstallState.Absent, "REBOOT=\"R\"");
					this.Engine.Log(LogLevel.Standard, "*** UNINSTALL DONE ***");
				}
			}

			if (criticalchanges)
			{
				this.Engine.Detect();
			}
		}

		/// <summary>
		/// A SecurityException while reading the current identity is treated as not being an
		/// administrator.
		/// </summary>
		public bool IsAdmin()
		{
			System.Security.Principal.WindowsPrincipal principal = null;
			try
			{
				System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
				principal = new System.Security.Principal.WindowsPrincipal(identity);
			}
			catch(System.Security.SecurityException)
			{
				return false;
			}
			return (principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator));
		}

		/// <summary>
		/// Marshals itself onto the form's thread and then builds a fresh page for currentStep,
		/// setting the form's buttons for that step. Some steps also start engine work: a Detect,
		/// or for Installation and Uninstallation, RemoveExisting and a plan whose completion
		/// applies.
		/// </summary>
		public void UpdatePanel()
		{
			if (mainForm.InvokeRequired)
			{
				mainForm.Invoke(new MethodInvoker(() => { UpdatePanel(); }));
			}
			else
			{
				switch (currentStep)
				{
					case InstallerSteps.Welcome:
						this.Engine.Detect();

						CurrentUserControl = new Welcome(this);
						mainForm.SetTitle(GetTitle());
						mainForm.SetHeader(strings.rsWelcomeHeader);
						mainForm.SetBackVisible(false);
						mainForm.SetNextText(strings.rsNext);
						mainForm.SetNextEnabled(true);
						break;
					case InstallerSteps.LicenseAgreement:
						this.Engine.Detect();

						CurrentUserControl = new LicenseAgreement(this);
						(CurrentUserControl as LicenseAgreement).Agreed = AcceptedTPA;
						mainForm.SetTitle(GetTitle());
						mainForm.SetHeader(strings.rsLicenseAgreementHeader);
						mainForm.SetBackVisible(true);
						mainForm.SetNextText(strings.rsNext);
						mainForm.SetNextEnabled(AcceptedTPA);
						break;
					case InstallerSteps.ProductLicensing:
						CurrentUserControl = new ProductLicensing(this);
						mainForm.SetTitle(GetTitle());
						mainForm.SetHeader(strings.rsProductLicensingHeader);
						mainForm.SetNextText(strings.rsNext);
						mainForm.SetBackVisible(true);
						mainForm.SetSettingsVisible(false);
						// Next is enabled only when at least one valid license key is already
						// stored.
						mainForm.SetNextEnabled(KeyList.Count > 0);
						break;
					case InstallerSteps.ProductSelection:
						CurrentUserControl = new ProductSelection(this, directory);
						// The Selections getter never returns null, so the saved row is always
						// restored.
						if (this.Selections != null)
						{
							(CurrentUserControl as ProductSelection).SelectedRow = selectedProductIndex;
						}
						mainForm.SetTitle(GetTitle());

						// Detect starts after the page is set as CurrentUserControl, so
						// DetectComplete finds the selection page and fills it.
						this.Engine.Detect();
						switch (this.Command.Action)
						{
							case LaunchAction.Install:
								mainForm.SetHeader(strings.rsProductSelectionHeader);
								mainForm.SetNextText(strings.rsNext);
								mainForm.SetBackVisible(true);
								break;
							case LaunchAction.Uninstall:
							case LaunchAction.Modify:
								mainForm.SetHeader(strings.rsProductSelectRemove);
								mainForm.SetBackVisible(false);
								mainForm.SetNextText(strings.rsUninstall);
								break;
						}
						mainForm.SetNextEnabled(true);
						break;
					case InstallerSteps.DestinationSelection:
						CurrentUserControl = new DestinationSelection(this, directory);
						mainForm.SetTitle(GetTitle());
						mainForm.SetHeader(strings.rsDestinationSelectionHeader);
						mainForm.SetBackVisible(true);
						mainForm.SetNextVisible(true);
						mainForm.SetCancelVisible(true);
						mainForm.SetCloseButtonEnable(true);
						mainForm.SetNextText(strings.rsNext);
						mainForm.SetNextEnabled(true);
						mainForm.TurnShieldOn(false);
						break;
					case InstallerSteps.Prerequisite:
						CurrentUserControl = new PrerequisiteChecks(this, directory);
						mainForm.SetTitle(GetTitle());
						mainForm.SetHeader(strings.rsPrerequisiteChecksHeader);
						mainForm.SetBackVisible(true);

						this.Engine.Detect();
						mainForm.SetNextVisible(true);
						if (this.Command.Action == LaunchAction.Install)
						{
							mainForm.SetNextText(strings.rsInstall);
						}
						mainForm.SetCancelVisible(true);
						mainForm.SetCloseButtonEnable(true);

						break;
					case InstallerSteps.Installation:
						CurrentUserControl = new ProductInstallation(this);
						mainForm.SetTitle(GetTitle());
						mainForm.SetHeader(strings.rsPleaseWait);
						mainForm.SetBackVisible(false);
						mainForm.SetNextVisible(false);
						mainForm.SetCancelVisible(false);
						mainForm.SetCloseButtonEnable(false);
						mainForm.SetNextText(strings.rsNext);
						mainForm.TurnShieldOn(false);
						//also want to remove any last versioned MSI's
						RemoveExisting();
						// The flag is set before Plan so that PlanComplete applies the plan as
						// soon as it is ready.
						ApplyAfterPlanComplete = true;
						this.Engine.Plan(LaunchAction.Install);
						break;
					case InstallerSteps.Uninstallation:
						CurrentUserControl = new ProductUninstallation(this);
						mainForm.SetTitle(GetTitle());
						mainForm.SetHeader(strings.rsProductUninstallationHeader);
						mainForm.SetBackVisible(false);
						mainForm.SetNextVisible(false);
						mainForm.SetCancelVisible(false);
						mainForm.SetCloseButtonEnable(false);
						mainForm.SetNextText(strings.rsNext);
						ApplyAfterPlanComplete = true;
						// Selecting every product removes the whole bundle; a partial selection
						// plans a Modify, and the per-package requests in PlanPackageBegin decide
						// what stays.
						if (AllProductsSelected)
						{
							this.Engine.Plan(LaunchAction.Uninstall);
						}
						else
						{
							this.Engine.Plan(LaunchAction.Modify);
						}
						break;
					case InstallerSteps.Final:
						// Any recorded nonzero event status switches the last page to the error
						// page.
						if (EventStatuses.Count > 0)
						{
							CurrentUserControl = new FinishError(this);
						}
						else
						{
							CurrentUserControl = new Final(this);
						}
						mainForm.SetTitle(GetTitle());
						mainForm.SetHeader(strings.rsFinalHeader);
						mainForm.SetNextText(strings.rsFinish);
						mainForm.SetNextVisible(true);
						mainForm.SetCancelVisible(false);
						mainForm.SetCloseButtonEnable(true);
						mainForm.SetNextEnabled(true);
						break;
				}

				// The page fills the panel and receives focus. Pages that implement the page
				// interface get their Setup call last, after they are attached.
				if (CurrentUserControl != null)
				{
					CurrentUserControl.Dock = DockStyle.Fill;

					mainForm.AddPanelControl(CurrentUserControl);
					mainForm.ActiveControl = CurrentUserControl;
					CurrentUserControl.Focus();

					if (CurrentUserControl is IQuestInstallerPage) (CurrentUserControl as IQuestInstallerPage).Setup();
				}
			}
		}

		/// <summary>
		/// The window title uses the bundle's name variable on every step.
		/// </summary>
		private string GetTitle()
		{
			return this.Engine.StringVariables["WixBundleName"];
		}

		/// <summary>
		/// Builds key data for this installer's product from the given key and site message. It
		/// returns true only for an Ok status, and the key data is returned either way.
		/// </summary>
		public bool CheckLicense(QuestKeyFactory questkeyfactory, string LicenseKey, string SiteMessage, out QuestKeyData keyData)
		{
			keyData = questkeyfactory.CreateQuestKeyData(this.InstallerKeyData.ProductName, this.InstallerKeyData.ProductVersion, LicenseKey, SiteMessage, this.InstallerKeyData.ProductId);
			return keyData.Status == LicenseStatus.Ok;
		}

		/// <summary>
		/// A valid key is saved to the user configuration store and the key cache is rebuilt, so
		/// KeyList and KeyTypesFound include it at once.
		/// </summary>
		public bool SaveLicense(QuestKeyFactory questkeyfactory, string LicenseKey, string SiteMessage)
		{
			QuestKeyData keyData = questkeyfactory.CreateQuestKeyData(this.InstallerKeyData.ProductName, this.InstallerKeyData.ProductVersion, LicenseKey, SiteMessage, this.InstallerKeyData.ProductId);
			if (keyData.Status == LicenseStatus.Ok)
			{
				questkeyfactory.SaveLicense(keyData, License.StorageLocation.USERCONFIG);
				GetValidLicenses();
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// When no valid keys exist, every read of this property runs the full license retrieval
		/// again.
		/// </summary>
		public List<QuestKeyData> KeyList
		{
			get
			{
				if (_keyList.Count == 0)
				{
					GetValidLicenses();
				}
				return _keyList;
			}
		}

		/// <summary>
		/// Keeps stored keys that are Ok and whose Trial or Commercial flavor appears in
		/// SuiteFlavor. For each one it records a key-type string built from the product's key
		/// options. Any license failure shows a message and ends the engine with code 101.
		/// </summary>
		public void GetValidLicenses()
		{
			_keyList.Clear();
			KeyTypesFound = new List<string>();

			try
			{
				using (QuestKeyFactory keyFactory = new QuestKeyFactory())
				{
					List<QuestKeyData> keys = keyFactory.RetrieveLicenses(this.InstallerKeyData.ProductId, License.StorageLocation.ALL); 

					foreach (QuestKeyData key in keys)
					{
						if (key.Status == LicenseStatus.Ok && SuiteFlavors.Contains(GetKeyFlavor(key).ToString()))
						{
							object keyOption;
							string appendKeyType = string.Empty;
							switch (this.InstallerKeyData.ProductName.ToUpperInvariant())
							{
								case "TOAD FOR ORACLE":
									keyOption = new OracleKeyOptions(key);
									// The recorded string is the key type and edition joined by
									// "-". A key of type T and edition E gives "T-E".
									appendKeyType = key.KeyType.ToString() + "-" + (keyOption as OracleKeyOptions).Edition;
									break;
								case "TOAD FOR DB2":
								case "TOAD FOR IBM DB2":
									keyOption = new Db2KeyOptions(key);
									appendKeyType = key.KeyType.ToString() + "-" + (keyOption as Db2KeyOptions).Edition + "-"
										+ (keyOption as Db2KeyOptions).Platform;
									break;
								case "TOAD FOR SAP SOLUTIONS":
								case "TOAD FOR SYBASE":
									keyOption = new SapKeyOptions(key);
									appendKeyType = key.KeyType.ToString() + "-" + (keyOption as SapKeyOptions).Edition;
									break;
								case "TOAD FOR SQL SERVER":
									keyOption = new SQLServerkeyOptions(key);
									appendKeyType = key.KeyType.ToString() + "-" + (keyOption as SQLServerkeyOptions).Edition;
									break;
								case "SQL NAVIGATOR":
									keyOption = new SQLNavigatorKeyOptions(key);
									appendKeyType = key.KeyType.ToString() + "-" + (keyOption as SQLNavigatorKeyOptions).Edition;
									break;
							}
							// Key types are kept distinct, but every accepted key is added to the
							// list, even if its type repeats.
							if (!KeyTypesFound.Contains(appendKeyType))
							{
								KeyTypesFound.Add(appendKeyType);
							}
							_keyList.Add(key);
						}
					}
				}
			}
			catch (LicenseException ex)
			{
				this.Engine.Log(LogLevel.Standard, string.Format("*** EXCEPTION *** TargetSite=[{0}], Message=[{1}].", ex.TargetSite, ex.Message));
				MessageBox.Show(strings.rsCorruptLicenseMsg, strings.rsFatalMsg, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, "https://support.vendor.example/kb/207974", "keyword");
				this.Engine.Quit(101);
			}
			catch (UnauthorizedAccessException ex)
			{
				this.Engine.Log(LogLevel.Error, string.Format("*** EXCEPTION *** TargetSite=[{0}], Message=[{1}].", ex.TargetSite, ex.Message));
				MessageBox.Show(mainForm, string.Format(Installer.Resources.strings.rsUnauthorizedPathAccesss, "load license file"), Installer.Resources.strings.rsLicenseError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				this.Engine.Quit(101);
			}
			catch (Exception ex)
			{
				this.Engine.Log(LogLevel.Error, string.Format("*** EXCEPTION *** TargetSite=[{0}], Message=[{1}].", ex.TargetSite, ex.Message));
				MessageBox.Show("Failed to load license file. " + ex.Message, strings.rsFatalMsg, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, "https://support.vendor.example/kb/207974", "keyword");
				this.Engine.Quit(101);
			}
		}

		/// <summary>
		/// Re-reads and splits the engine variable on each access; "Commercial,Trial" gives two
		/// entries.
		/// </summary>
		public List<string> SuiteFlavors
		{
			get { return GetSuiteFlavor(); }
		}

		public List<string> GetSuiteFlavor()
		{
		   return this.Engine.StringVariables["SuiteFlavor"].Split(',').ToList();
		}

		private SuiteFlavor GetKeyFlavor(QuestKeyData keydata)
		{
			if (keydata.Trial)
				return SuiteFlavor.Trial;
			else
				return SuiteFlavor.Commercial;
		}

		/// <summary>
		/// Tests one bit of value; for value 5, bit 2 is set (5 &amp; 4 = 4), so it returns true.
		/// </summary>
		private bool GetBit(int value, byte bit)
		{
			return (value & (1 << bit)) != 0;
		}

		/// <summary>
		/// Writes each selected package's flag and install directory into engine variables. For
		/// short name "A", these are "A_INSTALL" and "A_INSTALLDIR". Unselected packages are not
		/// written.
		/// </summary>
		private void DoSelection()
		{
			foreach (Package package in Packages)
			{
				if (Convert.ToBoolean(package.Install))
				{
					this.Engine.NumericVariables[package.ShortName + PostfixInstall] = package.Install;
					this.Engine.StringVariables[package.ShortName + PostfixInstallDir] = package.InstallDir;
				}
			}
		}

		/// <summary>
		/// Checks whether the current page allows moving on and then advances to the next entry in
		/// Steps. The Uninstallation and Final steps close the form instead of advancing.
		/// </summary>
		public void DoNext()
		{
			bool okayToGoNext = false;
			switch (currentStep)
			{
				case InstallerSteps.Welcome:
					okayToGoNext = true;
					break;
				case InstallerSteps.LicenseAgreement:
					if (!AcceptedTPA)
					{
						AcceptedTPA = (CurrentUserControl as LicenseAgreement).Agreed;
					}
					okayToGoNext = AcceptedTPA;
					break;
				case InstallerSteps.ProductLicensing:
					// The step passes once a license was saved on the page or one was already
					// stored.
					okayToGoNext = (CurrentUserControl as ProductLicensing).LicenseSaved || KeyList.Count > 0;
					break;
				case InstallerSteps.ProductSelection:
					selectedProducts = (CurrentUserControl as ProductSelection).SelectedCount;
					AllProductsSelected = (this.CurrentUserControl as ProductSelection).AllProductsSelected;
					// During uninstall or modify, an empty product grid still lets the wizard
					// continue.
					if ((this.Command.Action == LaunchAction.Modify || this.Command.Action == LaunchAction.Uninstall) && !(CurrentUserControl as ProductSelection).GridHasProducts)
					{
						(CurrentUserControl as ProductSelection).DoSelection();
						okayToGoNext = true;
					}
					if ((CurrentUserControl as ProductSelection).GridHasProducts && selectedProducts > 0)
					{
						(CurrentUserControl as ProductSelection).DoSelection();
						okayToGoNext = true;
					}	
					break;
				case InstallerSteps.DestinationSelection:
					okayToGoNext = (CurrentUserControl as DestinationSelection).HaveValidDestinationFolder;
					// The directory is kept even when the folder is not valid, so the page shows
					// the same text when revisited.
					directory = (CurrentUserControl as DestinationSelection).rootdirectory;
					break;
				case InstallerSteps.Prerequisite:
					if ((CurrentUserControl as PrerequisiteChecks).AllPrerequisitePassed && (CurrentUserControl as PrerequisiteChecks).AllPrerequisites != null)
					{
						// The engine variables have to be written here, before the Installation
						// step starts the plan that reads them.
						DoSelection();
						okayToGoNext = true;
					}
					break;
				case InstallerSteps.Installation:
					okayToGoNext = true;
					break;
				case InstallerSteps.Uninstallation:
					CloseMainForm();
					break;
				case InstallerSteps.Final:
					CloseMainForm();
					break;
			}

			if (okayToGoNext)
			{
				// This indexes the next step in Steps. Final and Uninstallation never reach this
				// line because they close the form, so the index does not run past the list.
				currentStep = Steps[Steps.IndexOf(currentStep) + 1];
				UpdatePanel();
				mainForm.UpdateWizardSteps();
			}
		}

		/// <summary>
		/// Steps are stored in ascending enum order, so a value greater than the first step means
		/// there is an earlier step. At LicenseAgreement (1) in an install, this returns to Welcome
		/// (0).
		/// </summary>
		public void DoBack()
		{
			if (currentStep > Steps[0])
			{
				currentStep = Steps[Steps.IndexOf(currentStep) - 1];
				UpdatePanel();
				mainForm.UpdateWizardSteps();
			}
		}

		/// <summary>
		/// This is the app domain's base directory, which can differ from Location, the directory
		/// of this assembly.
		/// </summary>
		public string AssemblyLocation
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary>
		/// FormatString expands the bracketed engine variables before logging. A failure here is
		/// only logged and never stops startup.
		/// </summary>
		public void LogTelemetry()
		{
			try
			{
				this.Engine.Log(LogLevel.Standard, string.Format("BA Version=[{0}]", Version.ToString()));
				this.Engine.Log(LogLevel.Standard, string.Format("ProcessorArchitecture=[{0}]", this.Engine.FormatString(@"[ProcessorArchitecture]")));
				this.Engine.Log(LogLevel.Standard, string.Format("VersionNT=[{0}]", this.Engine.FormatString(@"[VersionNT]")));
				this.Engine.Log(LogLevel.Standard, string.Format("VersionNT64=[{0}]", this.Engine.FormatString(@"[VersionNT64]")));
			}
			catch (Exception ex)
			{
				this.Engine.Log(LogLevel.Standard, string.Format(@"Telemetry Exception. {0}", ex.Message));
			}
		}
	}
}
