/*
 * Pairs a text note formula with general text note settings, and runs the formula's synchronize
 * step on each assignment of a new formula.
 */
using SelroNo.WorkshopDrawings.TextNote;
using SelroNo.WorkshopDrawings.TextNote.TextNoteFormula;

namespace SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
public class MainTextNoteSettings
{
    private TextNoteFormula _formula;
    public TextNoteFormula Formula
    {
        get => _formula;
        set 
        { 
            _formula = value;
            // A null formula skips the call, so the formula can be cleared without throwing.
            _formula?.SynchronizeSelectedWithAvailabale();
        }
    }
    public TextNoteGeneralSettings TextNoteSettings { get; set; }
}
