namespace Facebook.Unity
{
  /// <summary>
  /// A callback to invoke when Facebook SDK for Unity has been fully initialized.
  /// </summary>
  public delegate void InitDelegate();

  /// <summary>
  /// A callback to invoke when Facebook SDK for Unity has toggled the UI.
  /// </summary>
  /// <param name="isUnityShown">
  /// Flag to indicate if the Unity app UI is shown.
  /// </param>
  public delegate void HideUnityDelegate(bool isUnityShown);

  /// <summary>
  /// A callback to invoke when a Facebook call is complete.
  /// </summary>
  /// <typeparam name='T'>
  /// The specialized result.
  /// </typeparam>
  public delegate void FacebookDelegate<T>(T result) where T : IResult;
}
