/*
 * Holds a Revit dimension together with its optional independent tag as one mutable pair.
 */
using Autodesk.Revit.DB;

namespace EltaVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;

public class DimensionAndTag
{
    public Dimension Dimension { get; set; }
    public IndependentTag Tag { get; set; }
    
    public DimensionAndTag(Dimension dimension, IndependentTag? tag)
    {
        Dimension = dimension;
        // Stores null when no tag is given.
        Tag = tag;
    }
}
