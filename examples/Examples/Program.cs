using System.Reflection;

namespace Examples
{
    /// <summary>
    /// Runs the short example of one library: <c>Examples.exe &lt;folder-number&gt; [inputs]</c>.
    /// Each library's example is the class ExampleNNN with a static Run(string[] inputs).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Type example = args.Length > 0 ? Type.GetType("Examples.Example" + args[0]) : null;
            if (example == null)
            {
                Console.WriteLine("usage: Examples.exe <folder-number> [inputs]");
                return 1;
            }
            example.GetMethod("Run", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { args.Skip(1).ToArray() });
            return 0;
        }
    }
}
