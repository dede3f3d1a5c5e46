/*
 * Decides how Revit handles a transaction's failures: it rolls back with an error dialog once any
 * message has three or more attempted resolution types, rolls back silently on a CannotMakeTypeCB
 * failure, and otherwise continues.
 */
namespace SelroNo.Revit.Extentions.Forms;

#region

using Autodesk.Revit.DB;

#endregion

public class CantReplaceWarningSwallower : IFailuresPreprocessor
{
    #region Methods

    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        var lstMsg = failuresAccessor.GetFailureMessages();
        // Messages are checked in order, so the first match returns and later messages are not
        // examined.
        foreach(var fma in lstMsg)
        {
            var count = failuresAccessor.GetAttemptedResolutionTypes(fma).Count;
            if(count >= 3)
            {
                Autodesk.Revit.UI.TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }
            var msg = fma.GetFailureDefinitionId();
            if(msg == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
            {
                return FailureProcessingResult.ProceedWithRollBack;
            }
        }

        return FailureProcessingResult.Continue;
    }

    #endregion
}
