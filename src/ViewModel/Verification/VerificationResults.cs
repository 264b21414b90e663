/*
 * View-model types pair a past verification value with a new, initially empty one, for dates and
 * for percentages. Each comparison exposes its typed Old and New values, and the shared base class
 * sees them as VerificationValue through Self. Percentages are graded as pass or fail, while dates
 * are never graded. VerificationResults builds one test comparison per entry of a settings
 * dictionary, plus one date comparison. It offers them by test, as tests only, or all together in
 * Values.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.Extensions;
using EZMetrology.MVVM;
using MyPod.Model;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyPod.ViewModel.Verification
{
  /// <summary>
  /// Represents a comparison of a verification value between the current structure and a past start structure.
  /// </summary>
  public abstract class VerificationComparison : BindableBase
  {
    /// <summary>
    /// Gets the name of this comparison entry.
    /// </summary>
    public string Name
    {
      get => _name;
      set => this.SetValue(ref _name, value);
    }
    private string _name;

    public VerificationValue Old => Self.Old;
    public VerificationValue New => Self.New;
    /// <summary>
    /// Subclasses return this, which converts to the VerificationValue form only because the
    /// interface's type parameter is covariant; that lets Old and New here work for every
    /// comparison kind.
    /// </summary>
    protected abstract IVerificationComparison<VerificationValue> Self { get; }
  }

  public class VerificationDate : VerificationValue
  {
    public VerificationDate() { }

    public VerificationDate(DateTime? value)
    {
      Value = value;
    }

    /// <summary>
    /// A null setting, a null setting value or an unconvertible value all leave Value null, and
    /// Display then interpolates to an empty string.
    /// </summary>
    public VerificationDate(DateTimeDynamicSetting setting)
      : this(setting?.Value?.TryConvertToDateTime())
    { }

    public DateTime? Value
    {
      get => _value;
      // Display is computed from Value, so its change is raised here to keep bound views current.
      set => this.SetValue(ref _value, value, this, (@this, _) => @this.OnPropertyChanged(nameof(Display), false));
    }
    private DateTime? _value;

    public override string Display => $"{Value:yyyy-MM-dd}";

    /// <summary>
    /// Dates are never graded, so EvaluationDisplay for a date is always null.
    /// </summary>
    public override bool? Evaluation => null;
  }

  public class VerificationDateComparison : VerificationComparison, IVerificationComparison<VerificationDate>
  {
    protected override IVerificationComparison<VerificationValue> Self => this;

    public VerificationDateComparison()
    {
      Old = new VerificationDate();
      New = new VerificationDate();
    }

    public VerificationDateComparison(DateTime? date)
    {
      Old = new VerificationDate(date);
      // Old holds the past value, and New starts empty so a later step can fill it.
      New = new VerificationDate();
    }

    public VerificationDateComparison(DateTimeDynamicSetting setting)
    {
      Old = new VerificationDate(setting);
      New = new VerificationDate();
    }
    public VerificationDate Old { get; }
    public VerificationDate New { get; }
  }

  public class VerificationPercentage : VerificationValue
  {
    public VerificationPercentage() { }

    public VerificationPercentage(double? value)
    {
      Value = value;
    }

    public VerificationPercentage(NumericDynamicSetting setting)
    {
      // A stored 0 becomes null. For example, 0 shows as "N/A" with no evaluation, while 1.2 shows
      // as "1.20%" and passes.
      double? value = setting?.Value?.TryConvertToDouble() switch
      {
        null => null,
        0 => null, // No verification data is represented as 0.
        var v => v
      };
      Value = value;
    }

    public double? Value
    {
      get => _value;
      // Evaluation, EvaluationDisplay and Display all derive from Value, so each is re-raised on
      // every change.
      set => this.SetValue(ref _value, value, this, (@this, _) =>
      {
        @this.OnPropertyChanged(nameof(Evaluation), false);
        @this.OnPropertyChanged(nameof(EvaluationDisplay), false);
        @this.OnPropertyChanged(nameof(Display), false);
      });
    }
    private double? _value;

    /// <summary>
    /// The limit is inclusive: 1.5 passes and 1.51 fails. A null Value yields null, meaning not
    /// graded.
    /// </summary>
    public override bool? Evaluation => Value switch
    {
      double v => v <= 1.5d,
      _ => null
    };

    public override string Display => Value is not null ? $"{Value:F2}%" : "N/A";
  }

  public class VerificationPercentageComparison : VerificationComparison, IVerificationComparison<VerificationPercentage>
  {
    protected override IVerificationComparison<VerificationValue> Self => this;

    public VerificationPercentageComparison()
    {
      Old = new VerificationPercentage();
      New = new VerificationPercentage();
    }

    public VerificationPercentageComparison(double? value)
    {
      Old = new VerificationPercentage(value);
      New = new VerificationPercentage();
    }

    public VerificationPercentageComparison(NumericDynamicSetting setting)
    {
      Old = new VerificationPercentage(setting);
      New = new VerificationPercentage();
    }
    public VerificationPercentage Old { get; }
    public VerificationPercentage New { get; }
  }

  public class VerificationResults : BindableBase
  {
    private readonly Dictionary<VerificationTest, VerificationTestComparison> tests;

    public VerificationResults(IDictionary<VerificationTest, NumericDynamicSetting> tests, DateTimeDynamicSetting date)
    {
      // Keys come from an IDictionary and so are already unique. Each test's Old value is read
      // from its setting, and the test and its display name are set on the new comparison.
      this.tests = tests.ToDictionary(
        k => k.Key,
        v => new VerificationTestComparison(v.Value)
        {
          Test = v.Key,
          Name = Calibrator.GetTestName(v.Key)
        });

      Date = new(date) { Name = "Date" };
      // Date is wrapped in a one-element sequence so that Values can concatenate it with Tests.
      Dates = [Date];
    }

    /// <summary>
    /// Looking up a test that was not in the constructor's dictionary throws KeyNotFoundException.
    /// </summary>
    public VerificationTestComparison this[VerificationTest test] => tests[test];

    public VerificationDateComparison Date { get; }
    public IEnumerable<VerificationDateComparison> Dates { get; }

    /// <summary>
    /// Values yields the date comparison before these tests.
    /// </summary>
    public IEnumerable<VerificationTestComparison> Tests => tests.Values;

    /// <summary>
    /// An enumeration of all <see cref="VerificationComparison"/> values.
    /// </summary>
    public IEnumerable<VerificationComparison> Values => Dates.Concat<VerificationComparison>(Tests);
  }

  /// <summary>
  /// The setting goes to the percentage base, so Old is filled from it, while Test and Samples are
  /// assigned after construction.
  /// </summary>
  public class VerificationTestComparison(NumericDynamicSetting setting) : VerificationPercentageComparison(setting)
  {
    public VerificationTest Test
    {
      get => _test;
      set => this.SetValue(ref _test, value);
    }
    private VerificationTest _test;

    public VerificationGraphValues[] Samples
    {
      get => _samples;
      set => this.SetValue(ref _samples, value);
    }
    private VerificationGraphValues[] _samples;
  }

  public abstract class VerificationValue : BindableBase
  {
    public abstract string Display { get; }
    /// <summary>
    /// A null Evaluation maps to null text, so ungraded values show no Pass or Fail label.
    /// </summary>
    public string EvaluationDisplay => Evaluation switch { true => "Pass", false => "Fail", null => null };
    public abstract bool? Evaluation { get; }
  }
}
