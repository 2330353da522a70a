/*
 * Loads each culture's string dictionary from Resources in the output folder and checks that it
 * holds exactly the ten keys listed.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ToleranceFit.Tests
{
    public class StringResourceTests
    {
        [Theory]
        [InlineData("zh-CN")]
        [InlineData("zh-TW")]
        [InlineData("en-US")]
        public void DictionaryHoldsTheKeysTheCodeReads(string culture)
        {
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            XDocument doc = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "StringResource." + culture + ".xaml"));
            // Keys are sorted before comparing, so their order in the file doesn't matter, but any
            // extra or missing key fails the test.
            string[] keys = doc.Root.Elements().Select(e => (string)e.Attribute(x + "Key")).OrderBy(k => k).ToArray();
            Assert.Equal(new[] { "00", "12", "13", "14", "15", "16", "17", "18", "19", "20" }, keys);
        }
    }
}
