/*
 * Checks SmartBrowserMui lookups: a code found in the part's resources, the default for an unknown
 * code, formatting with arguments, and replacing control texts that are codes across a whole form.
 * TestForm puts one coded label three levels down and adds another label whose text is no code.
 */
using System.Windows.Forms;
using EltaVio.SmartBrowser.Mui;
using Xunit;

namespace Tests
{
    public class MuiTests
    {
        private class TestForm : Form
        {
            public TestForm()
            {
                Text = "TestTitle";
                var panel = new Panel();
                var group = new GroupBox();
                group.Controls.Add(new Label { Text = "TestNested" });
                panel.Controls.Add(group);
                Controls.Add(panel);
                // This text is expected to pass through unchanged.
                Controls.Add(new Label { Text = "no code" });
            }
        }

        [Fact]
        public void PartStringComesFromItsResourcesAndAnUnknownCodeGivesTheDefault()
        {
            Assert.Equal("Smart Browser", SmartBrowserMui.GetString("SmartBrowserTitle"));
            Assert.Equal("fallback", SmartBrowserMui.GetString("NoSuchCode", "fallback"));
        }

        [Fact]
        public void CallersStringIsFormattedWithTheArguments()
        {
            Assert.Equal("1 of 2", SmartBrowserMui.GetString("TestGreeting", new object[] { 1, 2 }));
        }

        [Fact]
        public void ControlTextsThatAreCodesAreLocalizedAtAnyDepthAndOthersStay()
        {
            var form = new TestForm();
            SmartBrowserMui.SetControlsText(form);
            Assert.Equal("Title", form.Text);
            // The path runs from the form to the panel, then the group box, then the label.
            Assert.Equal("Nested", form.Controls[0].Controls[0].Controls[0].Text);
            Assert.Equal("no code", form.Controls[1].Text);
        }
    }
}
