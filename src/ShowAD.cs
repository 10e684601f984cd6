/*
 * On Start, asks the AdBanner component on the same GameObject to show its banner.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class ShowAD : MonoBehaviour
{
    void Start()
    {
        GetComponent<AdBanner>().ShowBanner();
    }


    void Update()
    {

    }
}
