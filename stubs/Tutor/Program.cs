// Stand-in for the tutor programs that the launcher starts (SLXe_Tutor.exe, T_SeriesTutor.exe, V_SeriesTutor.exe),
// which are not part of this project. It prints the name it was started under and the arguments it got, then waits for Enter.
using System;
using System.IO;
using System.Reflection;

namespace Tutor
{
    static class Program
    {
        static void Main(string[] args)
        {
            string name = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            Console.WriteLine(name + " " + string.Join(" ", args));
            Console.ReadLine();
        }
    }
}
