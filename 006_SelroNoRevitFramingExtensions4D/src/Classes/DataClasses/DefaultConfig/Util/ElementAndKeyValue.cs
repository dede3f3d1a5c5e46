/*
 * Pairs a Revit element with a KeyValue in one holder whose public fields can be reassigned.
 */
using SelroNo.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

#nullable disable
namespace SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;

public class ElementAndKeyValue
{
    public Element Element;
    public KeyValue KeyValue;

    /// <summary>
    /// Arguments are stored unchecked, so Element may be null.
    /// </summary>
    public ElementAndKeyValue(Element element, KeyValue keyValue)
    {
        Element = element;
        KeyValue = keyValue;
    }
}
