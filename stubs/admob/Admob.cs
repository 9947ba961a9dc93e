// Stand-in for the AdMob plug-in (ad service, not to be had here): it keeps, by name, the banners
// that are up, never has an interstitial loaded, and writes each call as one console line.
using System;
using System.Collections.Generic;

namespace admob
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize("Banner");
        public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");
        readonly string name;
        AdSize(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public static class AdPosition
    {
        public const int TOP_CENTER = 0;
        public const int TOP_RIGHT = 1;
    }

    public class Admob
    {
        static Admob instance;
        public readonly Dictionary<string, AdSize> banners = new Dictionary<string, AdSize>();

        public static Admob Instance()
        {
            if (instance == null) instance = new Admob();
            return instance;
        }

        // A second show under the same name replaces the first.
        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
        {
            banners[instanceName] = size;
            Console.WriteLine("Admob.showBannerRelative(" + size + ", " + position + ", " + marginY + ", \"" + instanceName + "\")");
        }

        public void removeBanner(string instanceName)
        {
            banners.Remove(instanceName);
            Console.WriteLine("Admob.removeBanner(\"" + instanceName + "\")");
        }

        public bool isInterstitialReady()
        {
            Console.WriteLine("Admob.isInterstitialReady() = false");
            return false;
        }

        public void showInterstitial()
        {
            Console.WriteLine("Admob.showInterstitial()");
        }
    }
}
