/*
 * Tests CantReplaceWarningSwallower, a failure preprocessor, by filling the stub FailuresAccessor
 * with failures and their tried resolutions. It also checks the text form of RadiatorSymbolInfo.
 */
using System;
using Autodesk.Revit.DB;
using EltaVio.Revit.Extentions.Calculate.Heating;
using EltaVio.Revit.Extentions.Forms;
using Xunit;

namespace Tests
{
    public class RevitExtentionsTests
    {
        private static FailureProcessingResult Preprocess(params (FailureDefinitionId Id, int Attempts)[] failures)
        {
            var accessor = new FailuresAccessor();
            foreach (var failure in failures)
                accessor.AddFailure(new FailureMessageAccessor(failure.Id), new FailureResolutionType[failure.Attempts]);
            return new CantReplaceWarningSwallower().PreprocessFailures(accessor);
        }

        private static FailureDefinitionId Other => new FailureDefinitionId(Guid.NewGuid());

        [Fact]
        public void FailuresThatCannotBeResolvedRollTheTransactionBack()
        {
            // With one failure at zero tried resolutions and one at three, rollback is expected,
            // while a single failure at two continues below.
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, Preprocess((Other, 0), (Other, 3)));
        }

        [Fact]
        public void AFailureToMakeAFamilyTypeRollsBack()
        {
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack,
                Preprocess((Other, 1), (BuiltInFailures.FamilyFailures.CannotMakeTypeCB, 0)));
        }

        [Fact]
        public void OtherFailuresAndNoFailuresContinue()
        {
            Assert.Equal(FailureProcessingResult.Continue, Preprocess((Other, 2)));
            Assert.Equal(FailureProcessingResult.Continue, Preprocess());
        }

        [Fact]
        public void RadiatorSymbolPrintsItsIdPowerAndLength()
        {
            var info = new RadiatorSymbolInfo(new FamilySymbol(new ElementId(42)), 1500, 2);
            // The id value, power and length appear as key=value pairs joined by semicolons.
            Assert.Equal("symbolId=42;Power=1500;Length=2", info.ToString());
        }
    }
}
