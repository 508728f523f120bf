/*
 * Adds app-invite and deferred-app-link completion callbacks, each receiving a raw string message.
 */
namespace Facebook.Unity.Mobile
{
  internal interface IMobileFacebookCallbackHandler : IFacebookCallbackHandler
  {
    void OnAppInviteComplete(string message);

    void OnFetchDeferredAppLinkComplete(string message);
  }
}
