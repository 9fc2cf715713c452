/*
 * Declares a single native ad type, CustomTemplate, which is also the default.
 */
using GoogleMobileAds.Common;
using UnityEngine;
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
