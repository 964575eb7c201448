/*
 * Runs TemplateListBuilder's Main in a temporary folder of template folders and checks the
 * index.xml it writes there. The index must have one item per folder, sorted by name, with trimmed
 * names and an orient attribute only where the config has one.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;

namespace Tests
{
    public class TemplateListBuilderTests
    {
        /// <summary>
        /// A null body makes a template folder without rm-config.xml.
        /// </summary>
        static void WriteConfig(string root, string folder, string body)
        {
            string dir = Path.Combine(root, folder);
            Directory.CreateDirectory(dir);
            if (body != null)
                File.WriteAllText(Path.Combine(dir, "rm-config.xml"), "<menuConfig>" + body + "</menuConfig>");
        }

        [Fact]
        public void MainWritesSortedIndexOfTemplateFolders()
        {
            string root = Path.Combine(Path.GetTempPath(), "tlb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            WriteConfig(root, "zeta", "<name> Blue Tabs </name><orient>horz</orient>");
            WriteConfig(root, "alpha", "<name>Rounded Green</name>");
            WriteConfig(root, "noconfig", null);

            // Main works in the current directory, so it is pointed at root; the directory and the
            // console input are restored in finally.
            string oldDir = Environment.CurrentDirectory;
            TextReader oldIn = Console.In;
            try
            {
                Environment.CurrentDirectory = root;
                // TextReader.Null ends any read from the console at once, so a wait for input
                // cannot hang the test.
                Console.SetIn(TextReader.Null);
                // Main is non-public, so it is found by reflection after loading the assembly by
                // name.
                Type program = Assembly.Load("TemplateListBuilder").GetType("TemplateListBuilder.Program");
                program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                Console.SetIn(oldIn);
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(root, "index.xml"));
            XmlNodeList items = doc.SelectNodes("/index/item");
            // By folder the order would be alpha, noconfig, zeta. By name it is "" first, then
            // "Blue Tabs", then "Rounded Green", which puts noconfig, zeta and alpha in that
            // order.
            Assert.Equal(3, items.Count);
            Assert.Equal("noconfig", items[0].Attributes["folder"].Value);
            Assert.Equal("", items[0].Attributes["name"].Value);
            Assert.Null(items[0].Attributes["orient"]);
            // The spaces around " Blue Tabs " are trimmed.
            Assert.Equal("Blue Tabs", items[1].Attributes["name"].Value);
            Assert.Equal("zeta", items[1].Attributes["folder"].Value);
            Assert.Equal("horz", items[1].Attributes["orient"].Value);
            Assert.Equal("Rounded Green", items[2].Attributes["name"].Value);
            Assert.Equal("alpha", items[2].Attributes["folder"].Value);
            Assert.Null(items[2].Attributes["orient"]);
            Directory.Delete(root, true);
        }
    }
}
