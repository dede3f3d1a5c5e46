namespace SelroNo.WorkshopDrawings.TextNote.TextNoteFormula;

/// <summary>
/// The items a text note's formula is made of: those it can offer and those selected.
/// </summary>
public class TextNoteFormula
{
    public List<string> AvailableItems { get; set; } = new List<string>();

    public List<string> SelectedItems { get; set; } = new List<string>();

    /// <summary>
    /// Drops each selected item that is no longer available; the selection keeps its order.
    /// </summary>
    public void SynchronizeSelectedWithAvailabale()
    {
        SelectedItems = SelectedItems.Where(AvailableItems.Contains).ToList();
    }
}
