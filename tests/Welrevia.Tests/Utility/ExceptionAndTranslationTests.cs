namespace Welrevia.Tests.Utility
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;
    using Xunit;

    public class ExceptionAndTranslationTests
    {
        public enum Colour
        {
            [EnumDisplayName("EnumTranslator_InvalidEnumValue", typeof(Welrevia.Utility.Resources.Messages))]
            Red,
            Blue
        }

        [Fact]
        public void WelreviaException_ToStringShowsWhatTheModeAsks()
        {
            WelreviaException ex = new WelreviaPersistenceException("outer", new InvalidOperationException("inner"));

            Assert.Equal("outer" + Environment.NewLine + Environment.NewLine + "inner", ex.ToString(ExceptionOutputModes.MessageText));
            string withClass = ex.ToString(ExceptionOutputModes.MessageTextAndClassName);
            Assert.Contains(typeof(WelreviaPersistenceException).FullName, withClass);
            Assert.Contains(typeof(InvalidOperationException).FullName, withClass);
            Assert.StartsWith("The program encountered a problem", ex.ToString());
        }

        [Fact]
        public void WelreviaAssertion_ThrowsOnlyWhenTheConditionFails()
        {
            WelreviaAssertion.Assert(true, "never");
            Assert.Equal("broken", Assert.Throws<WelreviaAssertException>(() => WelreviaAssertion.Assert(false, "broken")).Message);
        }

        [Fact]
        public void EnumTranslator_TranslatesWithTheResourceOrTheName()
        {
            EnumTranslator<Colour> translator = new EnumTranslator<Colour>();

            Assert.Equal("{0} is not a valid value for {1}", translator.Translate(Colour.Red).Translation);
            Assert.Equal("Blue", translator.Translate(Colour.Blue).Translation);
            Assert.Equal(new List<Colour> { Colour.Red, Colour.Blue }, translator.TranslationList.Select(t => t.Value).ToList());
            Assert.Throws<ArgumentException>(() => translator.Translate((Colour)7));
        }
    }
}
