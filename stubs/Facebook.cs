// Stand-in for the Facebook SDK for Unity (a sign-in service, not rebuilt): only the names that
// src/Facebook's interfaces refer to. Nothing in the game calls a member of theirs.
namespace Facebook.Unity
{
  public interface IFacebook
  {
  }

  public interface IFacebookCallbackHandler
  {
  }

  public interface IAppInviteResult : IResult
  {
  }

  public class AccessToken
  {
  }
}
