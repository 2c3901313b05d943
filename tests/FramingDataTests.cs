/*
 * Covers how ViewConfigItem.SetViewName names a view and reports a failed naming, how a
 * missing-type record matches serialized types, and a validator that accepts any curve. The naming
 * tests first occupy names in a fresh Document, and those that count log entries clear the shared
 * AssemblyErrorLoger.Items beforehand.
 */
using Autodesk.Revit.DB;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using EltaVio.Revit.FramingExtensions4D.Classes.Framing.Update;
using EltaVio.Revit.FramingExtensions4D.Classes.WorkShop;
using EltaVio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using EltaVio.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace Tests
{
    public class FramingDataTests
    {
        /// <summary>
        /// Taken names get ids 1, 2 and so on, and the new view gets the next id, so two taken
        /// names give it id 3; the taken views are not kept, since only their names in the document
        /// matter.
        /// </summary>
        private static View NewView(Document document, params string[] takenNames)
        {
            var id = 1;
            foreach (var name in takenNames)
                new View(document, new ElementId(id++), name);
            return new View(document, new ElementId(id), "New view");
        }

        [Fact]
        public void ViewTakesAFreeNameWithItsPrefix()
        {
            var view = NewView(new Document(), "Detail12");
            Assert.True(new ViewConfigItem().SetViewName(view, "Detail12", "A-"));
            Assert.Equal("A-Detail12", view.Name);
        }

        [Fact]
        public void TakenNameGivesTheNextFreeNumberOnTheNamesBaseAndLogsTheFailure()
        {
            AssemblyErrorLoger.Items.Clear();
            var view = NewView(new Document(), "Detail12", "Detail 1");
            // "Detail12" with no prefix is taken and so is "Detail 1", so the expected name is
            // "Detail 2", the name's base with the next free number; the call still returns false
            // and logs one Error for this view.
            Assert.False(new ViewConfigItem().SetViewName(view, "Detail12", "", true));
            Assert.Equal("Detail 2", view.Name);
            var logged = Assert.Single(AssemblyErrorLoger.Items);
            Assert.Equal((ReportItemType.Error, (Element)view), (logged.Type, logged.Element));
            Assert.Contains("\"Detail12\"", logged.Message);
        }

        [Fact]
        public void TakenNameWithoutAlternativesKeepsTheOldName()
        {
            var view = NewView(new Document(), "Detail");
            // Here the taken name carries no number and logging is off; no numbered variant is
            // expected, and the view keeps its name.
            Assert.False(new ViewConfigItem().SetViewName(view, "Detail", addErrorsToLog: false));
            Assert.Equal("New view", view.Name);
        }

        [Fact]
        public void NamingThatThrowsIsLoggedAndReportedAsFailed()
        {
            AssemblyErrorLoger.Items.Clear();
            var view = NewView(new Document());
            // A null name makes naming fail; the logged message quotes the prefix instead.
            Assert.False(new ViewConfigItem().SetViewName(view, null, "A-", true));
            Assert.Equal("New view", view.Name);
            Assert.Contains("\"A-\"", Assert.Single(AssemblyErrorLoger.Items).Message);
        }

        [Fact]
        public void MissingTypeMatchesOnFamilyTypeAndUidButNotOnSize()
        {
            var missing = new OriginalTypeInfoNotFoundInCurrentProject("Stud", "2x4", "u1", 1.5, 3.5);
            // Width matches neither size given to the record, yet the types are equal, while a
            // different TypeUID breaks the match.
            Assert.True(missing.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "2x4", TypeUID = "u1", Width = 2 }));
            Assert.False(missing.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "2x4", TypeUID = "u2" }));
            Assert.False(missing.IsEqaulTo((SerializedType)null));
            Assert.False(missing.IsEqaulTo((CommonTypeInfoBase)null));
        }

        [Fact]
        public void EmptyValidatorAcceptsEveryCurve()
        {
            IOpeningCurveValidator validator = new EmptyValidator();
            Assert.True(validator.IsCurveValidForFrame(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 0, 1))));
            Assert.True(validator.IsCurveValidForFrame(null));
        }
    }
}
