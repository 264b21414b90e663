/*
 * Tests how VerificationResults pairs each stored verification result with a new value that is
 * entered later. The date entry comes before the per-test entries. The first test pins the culture
 * so that formatting is predictable. It then checks the order, the percent display, pass or fail
 * evaluation, and that changing the new value updates only the new side. The second test covers a
 * zero value, a null entry and a missing entry. The helpers build settings from SpeedPod
 * definitions with fixed getters and setters that ignore input.
 */
using System.Globalization;
using EZMetrology.DataTypes.DateTime;
using EZMetrology.EZAnything.Data;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.DefinedSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.ViewModel.Verification;
using Xunit;

namespace MyPod.Tests
{
	/// <summary>
	/// The verification results as CalibrateWindowViewModel builds them (its constructor needs MyPodApp, which is WPF at run
	/// time): one stored result setting per test and the verification date setting, by their definitions.
	/// </summary>
	public class VerificationResultsTests
	{
		[Fact]
		public void VerificationResults_ComparesEachStoredResultWithTheNewOne_DateFirst()
		{
			var culture = CultureInfo.CurrentCulture;
			// The invariant culture makes "1.25%" and the date string independent of the machine's
			// locale; the finally block restores it.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				// This is the stored date as Unix seconds; the int cast fits because the date lies
				// before 2038.
				var stored = new UnixTime32((int)new DateTimeOffset(2026, 3, 14, 12, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds());
				var results = new VerificationResults(new Dictionary<VerificationTest, NumericDynamicSetting>
				{
					[VerificationTest.Static] = Result(SpeedPodSettings.VerificationStaticTestResult_SpeedPod_0034, 1.25f),
					[VerificationTest.Test_6DPS] = Result(SpeedPodSettings.Verification6DPSTestResult_SpeedPod_0034, 1.5f),
				}, Date(stored));

				var values = results.Values.ToList();
				// There are three values: the date first, then Static, then 6DPS.
				Assert.Equal(new[] { "Date", "Static" }, values.Take(2).Select(v => v.Name));
				Assert.Equal(3, values.Count);
				// The date is shown as the local calendar date and carries no evaluation.
				Assert.Equal(((DateTimeOffset)stored).LocalDateTime.ToString("yyyy-MM-dd"), values[0].Old.Display);
				Assert.Null(values[0].Old.EvaluationDisplay);
				Assert.Equal(("1.25%", "Pass"), (values[1].Old.Display, values[1].Old.EvaluationDisplay));
				// 1.50 passes here while 1.51 fails below, so the pass limit lies in that range.
				Assert.Equal(("1.50%", "Pass"), (values[2].Old.Display, values[2].Old.EvaluationDisplay));

				var comparison = results[VerificationTest.Static];
				IVerificationComparison<VerificationValue> plain = comparison;
				// A comparison starts with an empty new value, shown as "N/A" with no evaluation.
				Assert.Equal(("N/A", (bool?)null), (plain.New.Display, plain.New.Evaluation));
				// Setting New.Value must raise a change for EvaluationDisplay so the bound
				// pass/fail text refreshes.
				Assert.PropertyChanged(comparison.New, nameof(VerificationValue.EvaluationDisplay), () => comparison.New.Value = 1.51);
				Assert.Equal(("1.51%", "Fail"), (comparison.New.Display, comparison.New.EvaluationDisplay));
				Assert.Equal("1.25%", comparison.Old.Display);
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		/// <summary>A stored 0 or a missing setting means no result; a missing date shows empty; a test left out has no entry.</summary>
		[Fact]
		public void VerificationResults_NoStoredData_ShowsNoValueAndNoEvaluation()
		{
			var results = new VerificationResults(new Dictionary<VerificationTest, NumericDynamicSetting>
			{
				[VerificationTest.Static] = Result(SpeedPodSettings.VerificationStaticTestResult_SpeedPod_0034, 0f),
				[VerificationTest.Test_6DPS] = null,
			}, null);

			// A stored 0 is treated the same as a null setting: "N/A" with no evaluation.
			Assert.All(results.Tests, t => Assert.Equal(("N/A", (string)null), (t.Old.Display, t.Old.EvaluationDisplay)));
			// A null date shows an empty string, not "N/A".
			Assert.Equal(string.Empty, results.Date.Old.Display);
			// Test_390DPS was never passed in, so the indexer throws instead of returning an empty
			// comparison.
			Assert.Throws<KeyNotFoundException>(() => results[VerificationTest.Test_390DPS]);
		}

		static NumericDynamicSetting Result(IDynamicSettingInfo definition, float value) =>
			(NumericDynamicSetting)definition.CreateDynamicSetting(() => value, v => { }, true);

		static DateTimeDynamicSetting Date(UnixTime32 value) =>
			(DateTimeDynamicSetting)((IDynamicSettingInfo)SpeedPodSettings.VerificationDate_SpeedPod_0034).CreateDynamicSetting(() => value, v => { }, true);
	}
}
