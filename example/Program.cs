using System;
using Dorvafen.T4RDock.Mui;
using Dorvafen.T4RDock.Themes;

namespace Example
{
    /// <summary>
    /// Prints the "Activation" text in the language given as the first argument ("en" without one).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            ConfigAppDomain.SetDesiredLanguage(args.Length > 0 ? args[0] : null);
            Console.WriteLine(MuiHelper.TranslateText("Activation", "Activation"));
        }
    }
}
