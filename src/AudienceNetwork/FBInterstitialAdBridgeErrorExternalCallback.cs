/*
 * Declares an internal interstitial callback that carries an integer id and an error string.
 */
namespace AudienceNetwork
{
    internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
}
