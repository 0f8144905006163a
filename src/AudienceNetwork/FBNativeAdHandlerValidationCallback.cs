/*
 * Declares a native ad validation callback that reports a single boolean success value.
 */
namespace AudienceNetwork
{
    public delegate void FBNativeAdHandlerValidationCallback(bool success);
}
