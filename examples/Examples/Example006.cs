namespace Examples
{
    /// <summary>
    /// Examples.exe 006 &lt;part&gt; [inputs]: the part is tabs, tree or model; each runs Example006&lt;Part&gt;.
    /// </summary>
    public static class Example006
    {
        public static void Run(string[] inputs)
        {
            string part = inputs.Length > 0 && inputs[0].Length > 0 ? char.ToUpperInvariant(inputs[0][0]) + inputs[0].Substring(1) : "";
            Type example = part.Length > 0 ? Type.GetType("Examples.Example006" + part) : null;
            if (example == null)
            {
                Console.WriteLine("usage: Examples.exe 006 <tabs|tree|model> [inputs]");
                return;
            }
            example.GetMethod("Run").Invoke(null, new object[] { inputs.Skip(1).ToArray() });
        }
    }
}
