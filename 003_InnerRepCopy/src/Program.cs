using System;
using System.IO;

namespace InnerRepCopy
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // With fewer than two arguments nothing happens; extra arguments are ignored. '#'
                // in either path becomes a space.
                if (args.Length > 1)
                {
                    try
                    {
                        //kopiert die datei
                        File.Copy(args[0].Replace('#', ' '), args[1].Replace('#', ' '), true);
                    }
                    catch (Exception) { return; }
                    // Runs only when the copy succeeded, so a failed copy keeps the source
                    // file.
                    try
                    {
                        //löscht die alte datei
                        File.Delete(args[0].Replace("#", " "));
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }

        }
    }
}
