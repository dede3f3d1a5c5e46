// Stand-in for the CAD host's API: elements, their ids and named parameters, views and the document
// that holds them. Plain data holders; the examples and tests play the host with the public constructors.
using System.Drawing;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Revit's StorageType also has Double and ElementId; this stub has only these three.
    /// </summary>
    public enum StorageType { None, Integer, String }

    public class ElementId
    {
        public ElementId(int value) { IntegerValue = value; }
        public int IntegerValue { get; }
        public override string ToString() => IntegerValue.ToString();
    }

    public class Parameter
    {
        public Parameter(string name, StorageType storageType = StorageType.String) { Name = name; StorageType = storageType; }
        public string Name { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly { get; set; }
        public object Value { get; private set; }
        public string AsString() => Value as string;
        /// <summary>
        /// Changes the value with no transaction. Revit refuses to modify a document outside an
        /// open transaction.
        /// </summary>
        public bool Set(string value)
        {
            if (IsReadOnly || StorageType != StorageType.String) return false;
            Value = value;
            return true;
        }
    }

    public class Element
    {
        public Element(Document document, ElementId id)
        {
            Document = document;
            Id = id;
            document?.Elements.Add(this);
        }
        public Document Document { get; }
        public ElementId Id { get; }
        public virtual string Name { get; set; }
        public IList<Parameter> Parameters { get; } = new List<Parameter>();
        public Parameter LookupParameter(string name) => Parameters.FirstOrDefault(p => p.Name == name);
    }

    public class ElementType : Element
    {
        public ElementType(Document document, ElementId id) : base(document, id) { }
        /// <summary>The host draws the type's preview; the stand-in gives a blank bitmap of the asked size.</summary>
        public Bitmap GetPreviewImage(Size size) => new Bitmap(size.Width, size.Height);
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Document document, ElementId id) : base(document, id) { }
    }

    public class HostObjAttributes : ElementType
    {
        public HostObjAttributes(Document document, ElementId id) : base(document, id) { }
    }

    public enum WallKind { Basic, Curtain }

    public class WallType : HostObjAttributes
    {
        public WallType(Document document, ElementId id, WallKind kind) : base(document, id) { Kind = kind; }
        public WallKind Kind { get; }
    }

    public class Dimension : Element
    {
        public Dimension(Document document, ElementId id) : base(document, id) { }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(Document document, ElementId id) : base(document, id) { }
    }

    public class View : Element
    {
        private string _name;
        public View(Document document, ElementId id, string name) : base(document, id) { Name = name; }

        /// <summary>As in the host, a view's name is unique in its document: a name another view has is refused.</summary>
        public override string Name
        {
            get => _name;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException("A view name cannot be empty.");
                if (Document != null && Document.Elements.OfType<View>().Any(v => v != this && v.Name == value))
                    throw new ArgumentException($"The name \"{value}\" is already in use by another view.");
                _name = value;
            }
        }
    }

    public class View3D : View
    {
        public View3D(Document document, ElementId id, string name) : base(document, id, name) { }
    }

    public class ViewPlan : View
    {
        public ViewPlan(Document document, ElementId id, string name) : base(document, id, name) { }
    }

    public class Document
    {
        public IList<Element> Elements { get; } = new List<Element>();
        public View ActiveView { get; set; }
    }
}
