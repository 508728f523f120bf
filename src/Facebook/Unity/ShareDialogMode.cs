namespace Facebook.Unity
{
  /// <summary>
  /// Share dialog mode.
  /// </summary>
  public enum ShareDialogMode
  {
    /// <summary>
    /// AUTOMATIC is first, so a default-initialized ShareDialogMode is AUTOMATIC.
    /// </summary>
    AUTOMATIC,
    NATIVE,
    WEB,
    FEED
  }
}
