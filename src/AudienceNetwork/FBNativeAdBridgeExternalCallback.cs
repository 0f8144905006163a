/*
 * Declares an internal native ad callback that receives only an integer id.
 */
namespace AudienceNetwork
{
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
}
