/*
 * Bundles a view, a list of elements or linked elements, and a tagging configuration into one
 * settable holder.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using EltaVio.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using EltaVio.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

namespace EltaVio.Revit.SmartTags;

/// <summary>
/// No property has an initializer, so each stays null until a caller sets it.
/// </summary>
internal class ElementsToTag
{
    public View View { get; set; }
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
