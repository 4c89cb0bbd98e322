using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using App.Resources;

[assembly: InternalsVisibleTo("App.Tests")]

namespace branolix.LicenseManager
{
	/// <summary>
	/// The program's licence: a trial of TrialPeriodLength days from the first start (counting only
	/// the days on which the program was started when CountEffectiveUseDaysOnly is set), kept per
	/// user across starts; once it lapses the program runs as the Standard edition. Activation
	/// goes to the licence server. No key is made or checked here, and no reply of the server
	/// activates the program, since no key to verify a reply ships with it.
	/// </summary>
	public class LicenseManager
	{
		/// <summary>The editions under the names the recent-files panel uses (see App.Resources.eSoftwareConfiguration).</summary>
		public static class eLicenseConfigurations
		{
			public const byte Free = (byte)eSoftwareConfiguration.Freeware;
			public const byte Demo = (byte)eSoftwareConfiguration.Standard;
		}

		private static LicenseManager instance;

		private readonly string storePath;
		private readonly string serverUrl;
		private readonly Func<DateTime> now;
		private LicenseStore store;
		private DateTime buildDate = DateTime.MinValue;

		/// <param name="storePath">The file that keeps the trial and the licence data.</param>
		/// <param name="serverUrl">The licence server's address.</param>
		/// <param name="now">The clock.</param>
		internal LicenseManager(string storePath, string serverUrl, Func<DateTime> now)
		{
			this.storePath = storePath;
			this.serverUrl = serverUrl;
			this.now = now;
			RenewalUrl = string.Empty;
		}

		public static LicenseManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new LicenseManager(
						Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LicenseManager", "license.dat"),
						ConfigurationManager.AppSettings["LicenseServerUrl"] ?? "http://localhost:8731/",
						() => DateTime.Now);
				}
				return instance;
			}
		}

		public event ApplicationRestartRequestedHandler ApplicationRestartRequested;

		public string ApplicationId { get; set; }
		public string ProductName { get; set; }
		public string ProductVersion { get; private set; }
		public Image ProductImage { get; set; }
		public Image BillboardImage { get; set; }
		public int BillboardWaitTime { get; set; }
		public string SupportUrl { get; set; }
		public string PurchasingUrl { get; set; }
		public string RegistrationUrl { get; set; }
		public string RenewalUrl { get; set; }
		public string FreeUpdatesUntilPeriodRenewalUrl { get; set; }
		public int TrialPeriodLength { get; set; }
		public bool CountEffectiveUseDaysOnly { get; set; }
		public bool IsDeactivated { get; private set; }
		public bool IsRestarting { get; private set; }

		/// <summary>No licence is activated, so there is no licensee.</summary>
		public string Licensee
		{
			get { return string.Empty; }
		}

		/// <summary>The licence key last entered.</summary>
		public string LicenseKey
		{
			get { return Store.LicenseKey; }
		}

		public int RemainingTrialPeriodLength
		{
			get
			{
				DateTime today = now().Date;
				int usedDays;
				if (CountEffectiveUseDaysOnly)
				{
					usedDays = Store.UseDays.Count(day => day != today);
				}
				else
				{
					// A clock set back counts from the latest day seen.
					DateTime latest = Store.UseDays.Max > today ? Store.UseDays.Max : today;
					usedDays = (latest - Store.FirstStart).Days;
				}
				return Math.Max(0, TrialPeriodLength - usedDays);
			}
		}

		public LicenseState State
		{
			get { return RemainingTrialPeriodLength > 0 ? LicenseState.Trial : LicenseState.Expired; }
		}

		/// <summary>The edition, one of App.Resources.eSoftwareConfiguration.</summary>
		public byte Configuration
		{
			get { return State == LicenseState.Trial ? (byte)eSoftwareConfiguration.Trial : ConfigurationType.Commercial_Freeware_Expiration; }
		}

		/// <summary>The day the trial ends; today once it has lapsed.</summary>
		public DateTime ExpirationDate
		{
			get { return now().Date.AddDays(RemainingTrialPeriodLength); }
		}

		public DateTime AllowUpdatesUntil
		{
			get { return ExpirationDate; }
		}

		/// <summary>True when the program was built after its update entitlement ended.</summary>
		public bool AllowUpdatesExpired
		{
			get { return buildDate > AllowUpdatesUntil; }
		}

		/// <summary>Loaded on first use, when today is recorded as a day of use.</summary>
		private LicenseStore Store
		{
			get
			{
				if (store == null)
				{
					DateTime today = now().Date;
					store = LicenseStore.Load(storePath, today);
					store.UseDays.Add(today);
					store.Save();
				}
				return store;
			}
		}

		public void SetProductVersion(int major, int minor, int build)
		{
			ProductVersion = major + "." + minor + "." + build;
		}

		/// <summary>
		/// Records today as a day of use; the build date tells whether updates have expired.
		/// </summary>
		public void StartSession(DateTime buildDate)
		{
			this.buildDate = buildDate;
			Store.Save();
		}

		/// <summary>
		/// Clears the stored licence data. The trial's record stays, so this restarts no trial.
		/// </summary>
		public void Clr()
		{
			Store.LicenseKey = string.Empty;
			Store.Save();
			IsDeactivated = true;
		}

		/// <summary>
		/// Sends the key to the licence server; the key is kept as the one last entered. Returns
		/// false with the server's answer, or the reason it could not be reached.
		/// </summary>
		internal bool Activate(string key, out string message)
		{
			Store.LicenseKey = key;
			Store.Save();
			NameValueCollection request = new NameValueCollection();
			request["applicationId"] = ApplicationId ?? string.Empty;
			request["productVersion"] = ProductVersion ?? string.Empty;
			request["key"] = key;
			try
			{
				using (WebClient client = new WebClient())
				{
					message = Encoding.UTF8.GetString(client.UploadValues(serverUrl + "activate", request));
				}
			}
			catch (WebException ex)
			{
				message = ex.Message;
				if (ex.Response != null)
				{
					using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream()))
						message = reader.ReadToEnd();
				}
			}
			// No reply activates the program (see the class summary).
			return false;
		}

		/// <summary>
		/// Sends the key last entered to the licence server again; without one, the wizard asks for
		/// a key when messages are shown.
		/// </summary>
		public void ReactivateLicense(bool showMessages)
		{
			if (LicenseKey == string.Empty)
			{
				if (showMessages)
					ShowLicenseWizard(true, false);
				return;
			}
			string message;
			if (!Activate(LicenseKey, out message) && showMessages)
				MessageBox.Show(message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Shows the wizard that sends a licence key to the server.
		/// </summary>
		/// <param name="reactivation">Fill in the key last entered.</param>
		/// <param name="exitIfNotActivated">Ask the program to end when no licence is activated afterwards.</param>
		public void ShowLicenseWizard(bool reactivation, bool exitIfNotActivated)
		{
			using (LicenseWizardForm wizard = new LicenseWizardForm(this, reactivation ? LicenseKey : string.Empty))
			{
				wizard.ShowDialog();
			}
			if (exitIfNotActivated && State != LicenseState.Activated)
				RequestRestart(RestartMode.Exit);
		}

		public void HandleLicenseManagerException(Exception exception, bool showMessage)
		{
			Trace.WriteLine(exception);
			if (showMessage)
				MessageBox.Show(exception.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void RequestRestart(RestartMode restartMode)
		{
			IsRestarting = restartMode == RestartMode.Restart;
			if (ApplicationRestartRequested != null)
				ApplicationRestartRequested(this, new ApplicationRestartRequestedEventArgs(restartMode));
		}
	}
}
