namespace Facebook.Unity
{
  /// <summary>
  /// Http methods.
  /// </summary>
  public enum HttpMethod
  {
    /// <summary>
    /// Member order sets the numeric values, so add new verbs at the end.
    /// </summary>
    GET,
    POST,
    DELETE
  }
}
