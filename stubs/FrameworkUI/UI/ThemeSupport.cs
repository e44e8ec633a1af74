// Stand-in for the framework's theming (Sage.Common.UI.ThemeSupport): the theme is named by its
// scheme file (…_Dark.xml, …_Light.xml, …_White.xml) and gives the colours of the user interface.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Sage.Common.UI
{
    public enum ActiveTheme
    {
        White,
        Light,
        Dark
    }

    public enum SageUIColour
    {
        Header,
        Neutral,
        PrimaryBackground,
        Border,
        PageBackgroundPanel,
        WorkingAreaGreenPanel,
        WorkingAreaGreenPanelText,
        WorkingAreaBlueLink,
        WorkingAreaBlueLinkActive,
        WorkingAreaBlueLinkVisited
    }

    public static class ThemeSupport
    {
        // Header, Neutral, PrimaryBackground and Border differ by theme; the working area colours
        // are shared.
        private static readonly Dictionary<ActiveTheme, Color[]> _themeColours = new Dictionary<ActiveTheme, Color[]>
        {
            { ActiveTheme.White, new[] { Color.FromArgb(255, 255, 255), Color.FromArgb(77, 79, 83), Color.White, Color.FromArgb(217, 217, 217) } },
            { ActiveTheme.Light, new[] { Color.FromArgb(230, 230, 230), Color.FromArgb(77, 79, 83), Color.White, Color.FromArgb(200, 200, 200) } },
            { ActiveTheme.Dark, new[] { Color.FromArgb(77, 79, 83), Color.FromArgb(242, 242, 242), Color.White, Color.FromArgb(160, 160, 160) } }
        };

        public static ActiveTheme ActiveTheme { get; private set; } = ActiveTheme.White;

        public static void StartTheming(string themeFile)
        {
            string name = themeFile ?? string.Empty;
            ActiveTheme = name.EndsWith("_Dark.xml", StringComparison.OrdinalIgnoreCase) ? ActiveTheme.Dark
                : name.EndsWith("_Light.xml", StringComparison.OrdinalIgnoreCase) ? ActiveTheme.Light
                : ActiveTheme.White;
        }

        public static Color GetSageUIColour(SageUIColour colour)
        {
            switch (colour)
            {
                case SageUIColour.Header:
                case SageUIColour.Neutral:
                case SageUIColour.PrimaryBackground:
                case SageUIColour.Border:
                    return _themeColours[ActiveTheme][(int)colour];
                case SageUIColour.PageBackgroundPanel:
                    return Color.FromArgb(248, 248, 248);
                case SageUIColour.WorkingAreaGreenPanel:
                    return Color.FromArgb(0, 130, 0);
                case SageUIColour.WorkingAreaGreenPanelText:
                    return Color.White;
                case SageUIColour.WorkingAreaBlueLinkActive:
                    return Color.FromArgb(0, 60, 140);
                case SageUIColour.WorkingAreaBlueLinkVisited:
                    return Color.FromArgb(90, 50, 140);
                default:
                    return Color.FromArgb(0, 100, 200);
            }
        }
    }
}
