/*
 * Picks panel background brushes from a resource dictionary, copies colours between linear
 * gradient brushes, and builds one shared style definition provider from XAML files on disk.
 * BrushForPanel chooses a brush from the panel name and relationship, using NameToId to read a
 * single digit out of the name. StyleManager's static constructor gathers the *.xaml files from a
 * Styles subfolder under a default directory and then an extensions directory, creating missing
 * folders, and hands the combined list to the provider that Factory returns.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Sage.MMS.SAA.Client;
using Sage.Styling;

namespace SyreFen.Styles
{
    public static class BrushesHelper
    {
        public const string ROW_BRUSHNAME = "DynamicRowActiveBrush";
        public const string HEADER_BRUSHNAME = "DynamicHeaderBrush";
        public const string BORDER_BRUSHNAME = "DynamicBorderBrush";
        /// <summary>
        /// Only the length of this text (12) is used, as the position in the panel name where
        /// NameToId reads its digit.
        /// </summary>
        const string _panelNameStart = "ContentPanel";

        public enum RelationshipType
        {
            Parent,
            Child,
            None
        }

        /// <summary>
        /// The result starts as the pale silver brush, whatever dynamicBrush held, and stays so for
        /// a null name. A name containing "Ip" always gets the info panel brush. Otherwise
        /// RelationshipType.None gets blue, and Parent or Child picks by digit 0 to 5. Digits 6 to
        /// 9 keep pale silver. For example, "ContentPanel3" as a Child reads digit 3 and returns
        /// dark yellow.
        /// </summary>
        public static System.Windows.Media.Brush BrushForPanel(ResourceDictionary rd, System.Windows.Media.Brush dynamicBrush, string panelName, RelationshipType relationshipType)
        {
            bool isInfoPanel = false;
            int id = 0;

            dynamicBrush = (System.Windows.Media.Brush)rd["VerticalBrushPaleSilver"];
            if (panelName != null)
            {
                // A case-sensitive match anywhere in the name.
                if (panelName.Contains("Ip"))
                {
                    isInfoPanel = true;
                }

                // Runs for info panels too, so every non-null name must be at least 13 characters
                // long or Substring throws.
                id = NameToId(panelName);
                if (relationshipType == RelationshipType.None && !isInfoPanel)
                {
                    dynamicBrush = (System.Windows.Media.Brush)rd["VerticalBrushBlue"];
                }
                else if (isInfoPanel)
                {
                    dynamicBrush = (System.Windows.Media.Brush)rd["VerticalBrushInfoPanel"];
                }
                else
                {
                    switch (id)
                    {
                        case 0:
                            dynamicBrush = (System.Windows.Media.Brush)rd["VerticalBrushDarkSilver"];
                            break;
                        case 1:
                            dynamicBrush = (System.Windows.Media.Brush)rd["VerticalBrushMidGreen"];
                            break;
                        case 2:
                            dynamicBrush = (System.Windows.Media.Brush)rd["VerticalBrushPurple"];
                            break;
                        case 3:
                            dynamicBrush = (System.Windows.Media.Brush)rd["VerticalBrushDarkYellow"];
                            break;
                        case 4:
                            dynamicBrush = (System.Windows.Media.Brush)rd["VerticalBrushDarkGreen"];
                            break;
                        case 5:
                            dynamicBrush = (System.Windows.Media.Brush)rd["VerticalBrushBlue"];
                            break;
                    }
                }
            }
            return dynamicBrush;
        }

        private static int NameToId(string panelName)
        {
            int id = 0;
            // Reads the one character at position 12. A non-digit fails TryParse, which sets id to
            // 0. For example, "ContentPanelX" gives 0 and so dark silver.
            int.TryParse(panelName.Substring(_panelNameStart.Length, 1), out id);
            return id;
        }

        /// <summary>
        /// Copies colours stop by stop over the destination's count, leaving offsets as they are.
        /// The source needs at least that many stops, and the destination must not be frozen,
        /// because its stops are changed in place.
        /// </summary>
        public static void CopyBrushGradient(System.Windows.Media.LinearGradientBrush sourceBrush, ref System.Windows.Media.LinearGradientBrush destinationBrush)
        {
            for (var x = 0; x < destinationBrush.GradientStops.Count; x++)
            {
                destinationBrush.GradientStops[x].Color = sourceBrush.GradientStops[x].Color;
            }
        }

        public static void CopyBrushGradient(System.Windows.Media.LinearGradientBrush sourceBrush, ref System.Windows.Media.LinearGradientBrush destinationBrush, double opacity)
        {
            for (var x = 0; x < destinationBrush.GradientStops.Count; x++)
            {
                destinationBrush.GradientStops[x].Color = sourceBrush.GradientStops[x].Color;
            }
            // Opacity is applied only below 1. A value of 1 or more leaves the destination's
            // current opacity, so this cannot raise it back to full.
            if (opacity < 1d)
            {
                destinationBrush.Opacity = opacity;
            }
        }

        /// <summary>
        /// Paints every destination stop with the colour of source stop pos, which makes the
        /// gradient flat. pos must be a valid index into the source's stops.
        /// </summary>
        public static void CopyBrushSolid(System.Windows.Media.LinearGradientBrush sourceBrush, ref System.Windows.Media.LinearGradientBrush destinationBrush, int pos)
        {
            for (var x = 0; x < destinationBrush.GradientStops.Count; x++)
            {
                destinationBrush.GradientStops[x].Color = sourceBrush.GradientStops[pos].Color;
            }
        }
    }

    public static class StyleManager
    {
        private static StyleDefinitionProvider _styleDefinitionsFactory;

        /// <summary>
        /// Runs once, on first use of StyleManager. Default files come before extension files in
        /// the list given to the provider.
        /// </summary>
        static StyleManager()
        {
            string _rootPath = Paths.RootPath;
            _rootPath = Path.Combine(_rootPath, SyreFen.Properties.Resources.IMRootFolderName);
            string _defaultDir = Path.Combine(_rootPath, SyreFen.Properties.Resources.DefaultFolderName);
            string _extensionsDir = Path.Combine(_rootPath, SyreFen.Properties.Resources.ExtensionsFolderName);

            List<string> xamlDefinitions = new List<string>();
            xamlDefinitions.AddRange(GetStylesFiles(_defaultDir));
            xamlDefinitions.AddRange(GetStylesFiles(_extensionsDir));

            _styleDefinitionsFactory = new StyleDefinitionProvider(xamlDefinitions);
        }

        private static string[] GetStylesFiles(string styleDir)
        {
            string[] files = new string[] { };
            try
            {
                styleDir = Path.Combine(styleDir, SyreFen.Properties.Resources.StylesFolderName);
                if (!Directory.Exists(styleDir))
                {
                    Directory.CreateDirectory(styleDir);
                }
                // Searches only the top level of the Styles folder. Only
                // DirectoryNotFoundException is caught and logged, giving an empty array; other
                // exceptions propagate.
                files = Directory.GetFiles(styleDir, "*.xaml");
            }
            catch (DirectoryNotFoundException directoryNotFoundEx)
            {
                App._logger.Error("Could not find the directory", directoryNotFoundEx);
            }
            return files;
        }

        [System.CLSCompliant(false)]
        public static StyleDefinitionProvider Factory
        {
            get
            {
                return _styleDefinitionsFactory;
            }
        }
    }
}
