// Stand-in for Excel with the VSTO runtime as the add-in's host: it loads the add-in's assembly,
// gives it an Application with one empty Worksheet (A1 active), starts its AddInBase subclass,
// creates and loads each of its ribbons and prints them, then runs one command a line:
// "select B2", "merge B2:D5", "type <combo box> <text>", "click <button or check box>".
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Ribbon;

namespace ExcelHost
{
    public class Host
    {
        private readonly RibbonFactory _ribbonFactory;

        public Host(string addInPath)
        {
            var sheet = new Worksheet();
            Application = new Application { ActiveSheet = sheet, ActiveCell = sheet.Cells[1, 1] };
            var factory = new ApplicationFactory();
            _ribbonFactory = factory.GetRibbonFactory();
            var types = Assembly.LoadFrom(addInPath).GetTypes();
            foreach (var type in types.Where(t => t.IsSubclassOf(typeof(AddInBase))))
            {
                // Only constructed with the factory and application; VSTO also raises the add-in's
                // Startup event, which this host never does.
                Activator.CreateInstance(type, factory, Application);
            }
            foreach (var type in types.Where(t => t.IsSubclassOf(typeof(RibbonBase))))
            {
                ((RibbonBase)Activator.CreateInstance(type, true)).RaiseLoad();
            }
        }

        public Application Application { get; }

        public void PrintRibbon()
        {
            foreach (var tab in _ribbonFactory.Ribbons.SelectMany(r => r.Tabs))
            {
                Console.WriteLine("tab " + tab.Label);
                foreach (var group in tab.Groups)
                {
                    Console.WriteLine(" group " + group.Label + (group.Visible ? "" : " (hidden)"));
                    foreach (var control in group.Items)
                    {
                        var state = control is RibbonComboBox combo ? " [" + combo.Text + "]"
                            : control is RibbonCheckBox box ? (box.Checked ? " [on]" : " [off]") : "";
                        Console.WriteLine("  " + control.Name + " " + control.Label?.Trim() + state);
                    }
                }
            }
        }

        public void Run(string line)
        {
            var words = line.Trim().Split(new[] { ' ' }, 3);
            var control = _ribbonFactory.Ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups)
                .SelectMany(g => g.Items).FirstOrDefault(c => words.Length > 1 && c.Name == words[1]);
            try
            {
                if (words[0] == "select" && words.Length == 2)
                {
                    Application.ActiveCell = Application.ActiveSheet.Range[words[1], words[1]];
                }
                else if (words[0] == "merge" && words.Length == 2)
                {
                    var ends = words[1].Split(':');
                    Application.ActiveSheet.Range[ends[0], ends[ends.Length - 1]].Merge();
                }
                else if (words[0] == "type" && control is RibbonComboBox combo)
                {
                    combo.Text = words.Length == 3 ? words[2] : "";
                    combo.RaiseTextChanged();
                }
                else if (words[0] == "click" && (control is RibbonButton || control is RibbonCheckBox))
                {
                    if (control is RibbonCheckBox box)
                    {
                        box.Checked = !box.Checked;
                    }
                    control.RaiseClick();
                }
                else
                {
                    Console.WriteLine("unknown command or control: " + line);
                }
            }
            catch (FormatException e)
            {
                Console.WriteLine(e.Message);
            }
        }

        [STAThread]
        public static void Main(string[] args)
        {
            var host = new Host(args[0]);
            host.PrintRibbon();
            for (string line; (line = Console.ReadLine()) != null;)
            {
                host.Run(line);
            }
        }
    }
}
