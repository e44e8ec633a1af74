/*
 * Checks the shown text for enum values, which is their Description attribute or else an empty
 * string, and for booleans, which is Yes or No.
 */
using System.ComponentModel;
using ESubs.ViewModel;
using Xunit;

namespace Tests.ESubsViewModel
{
    /// <summary>The text the printed views show for enum and yes/no values.</summary>
    public class ConverterTests
    {
        private enum Described
        {
            [Description("Shown text")] WithText,
            WithoutText
        }

        [Fact]
        public void EnumShowsItsDescriptionAndNothingWithoutOneOrWhenUndefined()
        {
            Assert.Equal("Shown text", Converter.Convert(Described.WithText));
            Assert.Equal("", Converter.Convert(Described.WithoutText));
            // Casting 7 gives a value the enum does not define, which must also show as an empty
            // string.
            Assert.Equal("", Converter.Convert((Described)7));
        }

        [Fact]
        public void BoolShowsYesOrNo()
        {
            Assert.Equal("Yes", Converter.Convert(true));
            Assert.Equal("No", Converter.Convert(false));
        }
    }
}
