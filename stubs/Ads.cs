// Stand-in for the advert service: it shows no advert, it prints that one was asked for.
using UnityEngine;

public class Ads
{
    public static void ShowLeadBolt() => Debug.Log("advert: an interstitial advert is shown");
}
