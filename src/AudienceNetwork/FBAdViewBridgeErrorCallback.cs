/*
 * Declares a callback that receives an error message string from the ad view bridge.
 */
namespace AudienceNetwork
{
    public delegate void FBAdViewBridgeErrorCallback(string error);
}
