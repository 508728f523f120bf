namespace Facebook.Unity
{
  using System.Collections.Generic;

  /// <summary>
  /// Result of Share API Interface.
  /// </summary>
  public interface IShareResult : IResult
  {
    /// <summary>
    /// Gets the post identifier.
    /// </summary>
    /// <value>
    /// The post identifier.
    /// </value>
    string PostId { get; }
  }

  /// <summary>
  /// Open Graph actions
  /// </summary>
  public enum OGActionType
  {
    /// <summary>
    /// Member order fixes the numeric values, so new actions go at the end.
    /// </summary>
    SEND,
    ASKFOR,
    TURN
  }

  /// <summary>
  /// Result of an app link fetch.
  /// </summary>
  public interface IAppLinkResult : IResult
  {
    /// <summary>
    /// Read-only fields. Extras holds any further keys as an untyped dictionary.
    /// </summary>
    string Url { get; }
    string TargetUrl { get; }
    string Ref { get; }
    IDictionary<string, object> Extras { get; }
  }
}
