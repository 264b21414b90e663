namespace MyPod.ViewModel.Verification
{
  /// <summary>
  /// The old and new value of one verification comparison; covariant so that a typed comparison
  /// can be read as one of plain <see cref="VerificationValue"/>s.
  /// </summary>
  public interface IVerificationComparison<out T>
  {
    T Old { get; }
    T New { get; }
  }
}
