/*
 * Revit failure preprocessor: it walks the transaction's failure messages and rolls the
 * transaction back when a failure has had three or more resolution attempts (showing a dialog
 * first) or is the CannotMakeTypeCB family failure.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace EltaVio.Revit.Extentions.Forms;

public class CantReplaceWarningSwallower :
        IFailuresPreprocessor
{
    // A failure preprocessor that rolls back
    // transactions with unresolvable failures

    public FailureProcessingResult PreprocessFailures(
        FailuresAccessor failuresAccessor)
    {
        var failureMessages =
            failuresAccessor.GetFailureMessages();

        foreach (var failure in failureMessages)
        {
            var attempts =
                failuresAccessor.GetAttemptedResolutionTypes(failure);

            // The first failure that matches decides the result, so later messages are not
            // checked.
            if (attempts.Count >= 3)
            {
                TaskDialog.Show("Error",
                    "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }
            else
            {
                if (failure.GetFailureDefinitionId()
                    == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
                {
                    return FailureProcessingResult.ProceedWithRollBack;
                }
            }
        }
        // Reached when there are no messages or none match.
        return FailureProcessingResult.Continue;
    }
}
