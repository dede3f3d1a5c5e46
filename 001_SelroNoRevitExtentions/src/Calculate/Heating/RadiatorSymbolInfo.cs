/*
 * Pairs a Revit family symbol with a power and a length value, and renders all three as
 * semicolon-separated key=value text.
 */
using Autodesk.Revit.DB;

namespace SelroNo.Revit.Extentions.Calculate.Heating;

public class RadiatorSymbolInfo
{
    public FamilySymbol symbol;
    public double Power;
    public double Length;

    public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
    {
        this.symbol = symbol;
        this.Power = Power;
        this.Length = Length;
    }

    public override string ToString()
    {
        // Doubles use the current culture's decimal separator, and a null symbol throws here.
        return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
    }

}
