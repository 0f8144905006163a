/*
 * Declares a callback for rewarded video bridge events that takes no arguments and returns
 * nothing.
 */
namespace AudienceNetwork
{
    public delegate void FBRewardedVideoAdBridgeCallback();
}
