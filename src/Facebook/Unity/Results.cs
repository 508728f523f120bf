namespace Facebook.Unity
{
  using System.Collections.Generic;

  /// <summary>
  /// Common result of a Facebook call.
  /// </summary>
  public interface IResult
  {
    /// <summary>
    /// Every specialized result below extends this, so a member added here must be implemented by
    /// all of them.
    /// </summary>
    string Error { get; }

    IDictionary<string, object> ResultDictionary { get; }

    string RawResult { get; }

    bool Cancelled { get; }
  }

  /// <summary>
  /// Result of an app request.
  /// </summary>
  public interface IAppRequestResult : IResult
  {
    string RequestID { get; }

    IEnumerable<string> To { get; }
  }

  /// <summary>
  /// Result of a graph call.
  /// </summary>
  public interface IGraphResult : IResult
  {
    IList<object> ResultList { get; }
  }

  /// <summary>
  /// Result of a group creation.
  /// </summary>
  public interface IGroupCreateResult : IResult
  {
    string GroupId { get; }
  }

  /// <summary>
  /// Internal, so only this assembly sees CallbackId. Outside callers get plain IResult.
  /// </summary>
  internal interface IInternalResult : IResult
  {
    string CallbackId { get; }
  }

  /// <summary>
  /// Result of a login.
  /// </summary>
  public interface ILoginResult : IResult
  {
    AccessToken AccessToken { get; }
  }
}
