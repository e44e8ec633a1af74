using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Highlighting;
using SyreFen.Properties;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// Assists in the setting of user caonfigurable colours to the highlighter
    /// </summary>
    public class UserColourHelper
    {
        /// <summary>
        /// Contains a list of section named loaded from Resources, 
        /// which are best described as seperators for highlighting sections
        /// </summary>
        public static List<string> SectionNames()
        {
            // Each name must match both a highlighting colour name in the definition and a "user_"
            // setting, and the order follows the resource string.
            return Resources
                .SyntaxHighlightSections.Split(new[] { '|' }).ToList();
        }
        
        /// <summary>
        /// Loop through the current "definition" (to show in UI) and re-address highlighting
        /// by loopig through the saved colours (dispite if they have been changed).
        /// Apply the current colours and update the highlighting.
        /// </summary>
        /// <param name="definition"></param>
        public static void ApplyUserColours(IHighlightingDefinition definition)
        {
            //see if we are dealing with the Xml element here, since this is treated diferently to everything else in the hightlighting defintion.
            bool xmlElement;
            //loop through each known sectionName - this is 100% manual to add new sections
            foreach (var sectionName in SectionNames())
            {
                //ensure correct identification of the Xml element
                xmlElement = sectionName.Contains("XmlTag_");
                //get the setting value from settings or default as last resort - no "as" cast due to the value not being created without being stored as an object
                var selectedColour = (System.Drawing.Color)SyreFen.Properties.Settings.Default[SettingPropertyName(sectionName)];
                //Find the colour highlighting sections based on the section name
                var definitionColours = definition.NamedHighlightingColors
                    .Where(c => c.Name == sectionName);
                
                //could have more than one setting of same color, but we are only interested in the first found
                HighlightingColor definitionColourItem = definitionColours.FirstOrDefault();
                // The setting is read before this check, so a section missing from the definition
                // is skipped but still needs its setting, or the indexer throws.
                if (definitionColourItem != null)
                {
                    //create my own brush as the default one cannot be manipulated
                    var chosenBrush = new CustomizedBrush(selectedColour);
                    // "XmlTag_" sections get the user colour as background. All other sections get
                    // it as foreground.
                    if (xmlElement)
                    {
                        // The foreground is copied from the colour named "XmlTag", and First
                        // throws if the definition has no such colour.
                        definitionColourItem.Background = chosenBrush; //CustomizedBrush
                        //to Xml element we need some more work, since the Element tag will be automatically detected
                        //with no background (as required), but the string inside the element will be "undetected"
                        //and always appear black (no faith in HighlightingBrush's to colour, only certain ones work).
                        //Need to do this to make highlighting complete, ie. any Xml string will always appear RED, not black.
                        //thanks to the way hightlighing is handled thre8 is no other consequence
                        definitionColourItem.Foreground = definition.NamedHighlightingColors
                            .Where(c => c.Name == "XmlTag").First().Foreground;
                    }
                    else
                    {
                        definitionColourItem.Foreground = chosenBrush;
                    }

                }
            }
        }
        /// <summary>
        /// assits in the resetting of the colour sections (user settings) to the last shipped defaults.
        /// Use of Settings (manual updating and maintenance) vs. hardcoding the colours
        /// </summary>
        /// <param name="definition"></param>
        public static void ResetDefaultColours(IHighlightingDefinition definition)
        {
            //loop through each known sectionName - this is 100% manual to add new sections
            foreach (string name in SectionNames())
            {
                //is this for a background colour (true) or foreground colour (false) - all this is needed for Xml element
                bool background = name.Contains("XmlTag_");
                // Reading the background for "XmlTag_" sections matches the brush ApplyUserColours
                // writes for them, so a reset restores the same side.
                var section = SectionBrush(definition, name, background);
                if (section != null)
                {
                    // GetColor gets no context here. A brush that yields null leaves that
                    // section's stored setting unchanged.
                    var colour = section.GetColor(null);
                    if (colour != null)
                    {
                        //use the name as the UserSetting reference to look up the value and set
                        SyreFen.Properties.Settings.Default[SettingPropertyName(name)] = ConvertColour(colour.Value);
                    }
                }
            }
            // All sections are persisted in one save after the loop. Sections skipped above keep
            // their previous values.
            SyreFen.Properties.Settings.Default.Save();
        }
        /// <summary>
        /// converts a Colour from WPF to WinForm - this is purely for handling defaults
        /// </summary>
        /// <param name="mCol"></param>
        /// <returns></returns>
        public static System.Drawing.Color ConvertColour(System.Windows.Media.Color mCol)
        {
            // Alpha is carried over, so a colour with A=128, R=255, G=0, B=0 stays
            // half-transparent red.
            return System.Drawing.Color.FromArgb(mCol.A, mCol.R, mCol.G, mCol.B);
        }
        /// <summary>
        /// This is required since setting names cannot have spaces in Settings
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        public static string SettingPropertyName(string section)
        {
            //settings names cannot contain spaces - this is added at point of creation to prevent clashes with existing Settings names
            return string.Format("user_{0}", section).Trim(); //just incase there are problems with white space
        }
        /// <summary>
        /// Gets the current HighlightingBrush based on the section and type required (foreground/background)
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="section"></param>
        /// <param name="getBackground"></param>
        /// <returns></returns>
        public static HighlightingBrush SectionBrush(IHighlightingDefinition definition, string section, bool getBackground)
        {
            // Only the first colour with this name is used. The result is null when the name is
            // absent or when the requested side has no brush.
            HighlightingColor definitionColourItem = definition.NamedHighlightingColors
                   .Where(c => c.Name == section).FirstOrDefault();
            HighlightingBrush sectionColour = null;
            if (definitionColourItem != null)
            {
                if (!getBackground)
                {
                    sectionColour = definitionColourItem.Foreground;
                }
                else
                {
                    sectionColour = definitionColourItem.Background;
                }
            }
            return sectionColour;
        }
    }
}
