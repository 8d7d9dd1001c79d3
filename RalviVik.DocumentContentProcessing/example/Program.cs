using System;

namespace RalviVik.DocumentContentProcessing.Example
{
    /// <summary>
    /// Loads a recognized content XML file and prints the text of each of its pages.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: Example.exe <content xml file>");
                return 1;
            }

            var content = DocumentContent.Load(args[0]);
            for (int i = 0; i < content.Pages.Count; ++i)
            {
                Console.WriteLine("Page {0}: {1}", i + 1, content.Pages[i].GetTextContent());
            }

            return 0;
        }
    }
}
