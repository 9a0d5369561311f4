/*
 * Contract for a loaded custom native template ad: its template id, asset names, text or image
 * bytes by key, and click and impression reporting.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();

        // Native methods

        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
