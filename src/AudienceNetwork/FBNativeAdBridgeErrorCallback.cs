/*
 * Declares a callback that receives an error message string from the native ad bridge.
 */
namespace AudienceNetwork
{
    public delegate void FBNativeAdBridgeErrorCallback(string error);
}
