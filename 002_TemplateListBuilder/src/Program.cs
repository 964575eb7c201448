/*
 * Writes an index.xml into the current working directory that lists each immediate subfolder as an
 * item element. For each subfolder it reads the name and orient values from that folder's
 * rm-config.xml and collects them as Item structs in an ArrayList. It then sorts the list by name
 * with MyComparer and writes it out with an indented XmlWriter. A missing config file makes the
 * program beep, print the path and wait for Enter, then carry on with null values.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;

namespace TemplateListBuilder
{
   
  
    class Program
    {
        private const String FNAME_CONFIG_XML = "rm-config.xml"; 
        private const String OUTPUT_FILE_NAME = "index.xml";
 
        static void Main(string[] args)
        {
            // The root is the working directory, not the executable's location.
            DirectoryInfo templatesRoot = new DirectoryInfo(Environment.CurrentDirectory);

            ParseTemplateFolder(templatesRoot.FullName);
        }


        static void ParseTemplateFolder(String folderName)
        {

            //****************************************************************
            // SCAN the DIRECTORY
            //****************************************************************
            ArrayList list = new ArrayList();

            DirectoryInfo dirInfo = new DirectoryInfo(folderName);
            // Only direct children are scanned, with no recursion.
            DirectoryInfo[] subDirs = dirInfo.GetDirectories();

            foreach (DirectoryInfo subFolder in subDirs)
            {
                Item tempItem = new Item();
                tempItem.folder = subFolder.Name;

                // Here is where the objects are populated with data
                tempItem.name = GetConfigFileValue(subFolder.FullName, "name");
                // Either value stays null when the config file or its tag is missing.
                tempItem.orient = GetConfigFileValue(subFolder.FullName, "orient");
                  
                // Here's where we save the objects into the array list.
                list.Add(tempItem);

            }

            //****************************************************************
            // ARRAY LIST SORT
            //****************************************************************

            list.Sort(new MyComparer());

            //****************************************************************
            // DUMP OUT THE DATA
            //****************************************************************

            XmlWriterSettings settings=new XmlWriterSettings();
            settings.Indent=true;
            settings.IndentChars = "   ";
            // The index is written inside the scanned folder itself.
            XmlWriter writer = XmlWriter.Create(BuildPath(folderName, OUTPUT_FILE_NAME), settings);

            writer.WriteStartDocument();
            writer.WriteStartElement("index");

            foreach (Item item in list)
            {
                writer.WriteStartElement("item");
                // The name attribute is written even when the name is null, while orient is left
                // out entirely when it is null.
                writer.WriteAttributeString("name", item.name);
                writer.WriteAttributeString("folder", item.folder);
                if (item.orient != null) writer.WriteAttributeString("orient", item.orient);
                writer.WriteEndElement();

            }

            writer.WriteEndElement();

            writer.Close();
   
   
        }

        static private string BuildPath(string root, string leaf)
        {
             // Joins the parts with the platform separator, so "T" and "index.xml" give
             // "T\index.xml" on Windows.
             return root + Path.DirectorySeparatorChar + leaf;
        }

        static private string GetConfigFileValue(String configFileSourcePath, String tagName)
        {

            
            String sourceFName = BuildPath(configFileSourcePath, FNAME_CONFIG_XML);
            
            String s = null;

            if (File.Exists(sourceFName))
            {

                XmlReader r = XmlReader.Create(sourceFName);
                while (r.Read())
                {
                    // Takes the first node with this name at any depth, then reads and trims its
                    // text content.
                    if (r.Name == tagName)
                    {
                        s = r.ReadString().Trim();
                        break;
                    }

                }

                r.Close();
            }
            else
            {
                Console.Beep();
                Console.WriteLine("Config File Missing: " + sourceFName);
                // Blocks until Enter is pressed, so an unattended run stalls here.
                Console.ReadLine();
            }
            return s;
        }
   
   

    }

    class MyComparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // This is a culture-sensitive comparison in which a null name sorts before any
            // non-null name.
            return String.Compare(((Item)x).name, ((Item)y).name);
        }
        
    }


    struct Item
    {
        internal string name;
        internal string folder;
        internal string orient;
    }

 }
