// Stand-in for the StartApp SDK's wrapper: no ad network here; it prints what it is asked.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init() => Console.WriteLine("startapp: init");

        public static void loadAd() => Console.WriteLine("startapp: load ad");

        public static void showSplash(SplashConfig config) =>
            Console.WriteLine("startapp: splash " + config.appName + " " + config.logo + " " + config.theme + " " + config.orientation);

        public class SplashConfig
        {
            public enum Theme { BLAZE }
            public enum Orientation { LANDSCAPE }

            internal Theme theme;
            internal string appName, logo;
            internal Orientation orientation;

            public SplashConfig setTheme(Theme value) { theme = value; return this; }
            public SplashConfig setAppName(string value) { appName = value; return this; }
            public SplashConfig setLogo(string value) { logo = value; return this; }
            public SplashConfig setOrientation(Orientation value) { orientation = value; return this; }
        }
    }
}
