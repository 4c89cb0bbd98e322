using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using App.Resources;
using branolix.LicenseManager;
using Xunit;

namespace App.Tests
{
	public class LicenseTests : IDisposable
	{
		private static readonly DateTime FirstDay = new DateTime(2026, 3, 2);
		private readonly string folder = Path.Combine(Path.GetTempPath(), "LicenseTests" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		/// <summary>A start of the program on the given day, set up as MainForm sets up the licence.</summary>
		private LicenseManager Start(DateTime day, bool countEffectiveUseDaysOnly = true, string serverUrl = "http://localhost:1/")
		{
			LicenseManager license = new LicenseManager(Path.Combine(folder, "license.dat"), serverUrl, () => day.AddHours(10));
			license.CountEffectiveUseDaysOnly = countEffectiveUseDaysOnly;
			license.TrialPeriodLength = 14;
			license.StartSession(BuildDateAttribute.GetAssemblyBuildDate());
			return license;
		}

		/// <summary>MainForm.ExecuteCommand's check before it creates a file.</summary>
		private static bool MayCreateFile(LicenseManager license)
		{
			return license.Configuration == AppVersion.Professional || license.Configuration == AppVersion.Trial;
		}

		[Fact]
		public void FirstStartIsATrialWithFourteenDaysLeft()
		{
			LicenseManager license = Start(FirstDay);

			Assert.Equal(LicenseState.Trial, license.State);
			Assert.Equal(AppVersion.Trial, license.Configuration);
			Assert.Equal(14, license.RemainingTrialPeriodLength);
			Assert.True(license.ExpirationDate > FirstDay.AddHours(10));
			Assert.True(MayCreateFile(license));
		}

		[Fact]
		public void OnlyDaysOfUseCountDown()
		{
			Start(FirstDay);
			Start(FirstDay.AddDays(1));
			Start(FirstDay.AddDays(1));

			Assert.Equal(12, Start(FirstDay.AddDays(9)).RemainingTrialPeriodLength);
		}

		[Fact]
		public void CalendarDaysCountDownAndASetBackClockGivesNoneBack()
		{
			Start(FirstDay, false);
			Assert.Equal(5, Start(FirstDay.AddDays(9), false).RemainingTrialPeriodLength);

			Assert.Equal(5, Start(FirstDay.AddDays(2), false).RemainingTrialPeriodLength);
		}

		[Fact]
		public void LapsedTrialMayNotCreateFiles()
		{
			for (int day = 0; day < 14; day++)
				Assert.Equal(LicenseState.Trial, Start(FirstDay.AddDays(day)).State);

			LicenseManager license = Start(FirstDay.AddDays(14));

			Assert.Equal(LicenseState.Expired, license.State);
			Assert.Equal(ConfigurationType.Commercial_Freeware_Expiration, license.Configuration);
			Assert.False(MayCreateFile(license));
			Assert.True(license.ExpirationDate <= FirstDay.AddDays(14).AddHours(10));
		}

		[Fact]
		public void ActivationIsRefusedByTheLicenceServer()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string address = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			using (new LicenseServer.LicenseServer(address))
			{
				LicenseManager license = Start(FirstDay, true, address);
				string message;

				Assert.False(license.Activate("ABCDE-12345", out message));
				Assert.Equal(LicenseServer.LicenseServer.Refusal, message);
				Assert.Equal(LicenseState.Trial, license.State);
			}
		}

		[Fact]
		public void ClrLeavesTheTrialWhereItWas()
		{
			Start(FirstDay);
			LicenseManager license = Start(FirstDay.AddDays(1));
			string message;
			license.Activate("ABCDE-12345", out message);

			license.Clr();

			license = Start(FirstDay.AddDays(1));
			Assert.Equal(13, license.RemainingTrialPeriodLength);
			Assert.Equal(string.Empty, license.LicenseKey);
		}
	}
}
