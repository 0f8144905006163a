using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // This interface is required for testing the client using a mock implementation.
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns names that can be passed as keys to GetText and GetImageByteArray.
        /// </summary>
        List<string> GetAvailableAssetNames();

        string GetText(string key);

        // Performing any action on the ad calls Destroy() on the native client, so no
        // further actions can be performed on the object.
        void PerformClick(string assetName);

        /// <summary>
        /// Call this before PerformClick, since a click destroys the native client.
        /// </summary>
        void RecordImpression();
    }
}
