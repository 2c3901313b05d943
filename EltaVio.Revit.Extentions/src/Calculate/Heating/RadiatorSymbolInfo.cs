/*
 * Pairs a Revit family symbol with a power and a length in public mutable fields, and formats all
 * three as one text line.
 */
using Autodesk.Revit.DB;

namespace EltaVio.Revit.Extentions.Calculate.Heating
{
    /// <summary>
    /// 记录一个散热器符号
    /// </summary>
    public class RadiatorSymbolInfo
    {
        /// <summary>
        /// 构造一个散热器符号
        /// </summary>
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            // Arguments are stored unchecked, so a null symbol or any number is accepted.
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public override string ToString()
        {
            // Reading symbol.Id needs a non-null symbol.
            return $"symbolId={symbol.Id.ToString()};Power={Power.ToString()};Length={Length.ToString()}";
        }

    }
}
