/*
 * Holds a Revit view, a list of elements and a tagging configuration together.
 */
using SelroNo.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using SelroNo.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;
using System.Collections.Generic;

internal class ElementsToTag
{
    /// <summary>
    /// No property is initialized, so each stays null until assigned.
    /// </summary>
    public View View { get; set; }
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
