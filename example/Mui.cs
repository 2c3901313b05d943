/*
 * Registers commands that fetch SmartBrowserMui strings by code, either with a default or with
 * format arguments. A further command runs SetControlsText over a small nested form and prints
 * every control's text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EltaVio.SmartBrowser.Mui;

namespace Example
{
    internal static partial class Program
    {
        private static void RegisterMui()
        {
            // mui-string code [default] -> the string from EltaVio.SmartBrowser.Mui's resources
            Commands["mui-string"] = args =>
                Console.WriteLine(SmartBrowserMui.GetString(args[0], args.Length > 1 ? args[1] : ""));
            // mui-format name argument ... -> the string from this program's resources, formatted
            Commands["mui-format"] = args =>
                Console.WriteLine(SmartBrowserMui.GetString(args[0], args.Skip(1).Cast<object>().ToArray()));
            // mui-form -> a form's texts after SetControlsText (run under xvfb-run)
            Commands["mui-form"] = args =>
            {
                var form = new ExampleForm();
                SmartBrowserMui.SetControlsText(form);
                Print(form, "");
            };
        }

        /// <summary>
        /// Walks the control tree depth first, indenting children two spaces further than their
        /// parent.
        /// </summary>
        private static void Print(Control control, string indent)
        {
            Console.WriteLine($"{indent}{control.GetType().Name}: {control.Text}");
            foreach (Control child in control.Controls)
                Print(child, indent + "  ");
        }

        /// <summary>
        /// Most texts look like resource codes, including one on a label nested in a panel. The
        /// last label's text does not, which shows what SetControlsText does with plain text.
        /// </summary>
        private class ExampleForm : Form
        {
            public ExampleForm()
            {
                Text = "ExampleFormTitle";
                var panel = new Panel();
                panel.Controls.Add(new Label { Text = "ExampleNestedLabel" });
                Controls.Add(panel);
                Controls.Add(new Button { Text = "ExampleOkButton" });
                Controls.Add(new Label { Text = "not a code" });
            }
        }
    }
}
