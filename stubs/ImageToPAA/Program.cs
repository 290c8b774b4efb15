// A stand-in for ImageToPAA.exe, the converter from the Arma tools, which cannot be had here.
// It does not encode PAA: it copies the given image's bytes unchanged to <same folder>\<same name>.paa.
using System;
using System.IO;

namespace ImageToPAA
{
    class Program
    {
        static void Main(string[] args)
        {
            string source = args[0];
            string target = source;
            // A file that already is a .paa is left as it is.
            if (!source.EndsWith(".paa", StringComparison.OrdinalIgnoreCase))
            {
                target = Path.ChangeExtension(source, ".paa");
                File.Copy(source, target, true);
            }
            Console.WriteLine(source + " -> " + target);
        }
    }
}
