/*
 * Custom native template ad contract: reads the template id, asset names, and text and image bytes
 * by key, and reports clicks and impressions.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  internal interface ICustomNativeTemplateClient {

    string GetTemplateId();

    byte[] GetImageByteArray(string key);

    List<string> GetAvailableAssetNames();

    String GetText(string key);

    void PerformClick(string assetName);

    void RecordImpression();

  }

}
