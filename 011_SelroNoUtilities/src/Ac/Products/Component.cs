namespace Ac.Products
{
    /// <summary>
    /// A product component, described by its key/value parameters (for example "AppGuid").
    /// </summary>
    public class Component
    {
        public List<ComponentParameter> Parameters { get; } = new List<ComponentParameter>();
    }

    public class ComponentParameter
    {
        public ComponentParameter(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }

        public string Value { get; }
    }
}
