/*
 * Drives whole jobs end to end. A console host loads the add-in assembly, commands select or merge
 * cells and set ribbon values, and Choose clicks a button while bash answers the dialogs. xUnit
 * builds a new instance per test, so each test starts with its own host, an empty sheet and the
 * designer defaults. The constructor rewrites five blank PNGs in the shared folder. AssertInSlot
 * then checks the pictures the stub sheet records against slots worked out from 48×15-point cells.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ExcelHost;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace InsertImageToCell.Tests
{
    /// <summary>
    /// Each job as a user drives it: through the host's commands, the add-in's ribbon handlers and
    /// its own file dialog and message box, answered with xdotool on the X display. The tests of
    /// this class run one after another.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// One folder for every run: Mono's file dialog opens in the last folder chosen, and shows
        /// an error when that folder is gone.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "InsertImageToCell.Tests");
        private readonly List<string> _images = new List<string>();
        private readonly Host _host = new Host(typeof(ThisAddIn).Assembly.Location);

        public JobTests()
        {
            Directory.CreateDirectory(_folder);
            // Widths and heights in pixels, giving aspect ratios of 2, 1/3, 1, 6.4 and 2/3. Some
            // pictures therefore fill a slot's width and others its height.
            foreach (var size in new[] { new[] { 200, 100 }, new[] { 100, 300 }, new[] { 10, 10 }, new[] { 320, 50 }, new[] { 60, 90 } })
            {
                var file = Path.Combine(_folder, "image" + _images.Count + ".png");
                using (var bitmap = new Bitmap(size[0], size[1]))
                {
                    bitmap.Save(file, ImageFormat.Png);
                }
                _images.Add(file);
            }
        }

        private Worksheet Sheet => _host.Application.ActiveSheet;

        [Fact]
        public void Load_ShowsTheTabItsGroupsAndTheDesignerDefaults()
        {
            var output = new StringWriter();
            var console = Console.Out;
            // The host prints to Console.Out, so the listing is caught by swapping the writer and
            // then restoring the old one.
            Console.SetOut(output);
            _host.PrintRibbon();
            Console.SetOut(console);

            // The trailing empty string makes the joined text end with a newline, as the last
            // WriteLine does. The label row ends in a space because it prints no label.
            Assert.Equal(string.Join(Environment.NewLine,
                "tab きっちり貼付", " group セル内", "  buttonMatrix 行列貼り付け", "  buttonOblique 斜め貼り付け",
                "  comboBox_selectSize セル内の画像数 [3x3]", "  comboBox_selectMargin マージンサイズ[%] [1]",
                "  label_InVisible_Space ", "  checkBox_BothSideMargin 両側マージン [on]",
                "  checkBox_Merage 結合セル有効化 [on]", " group 各セル", "  button_Matrix 行列貼り付け",
                "  comboBox_selectMatSize セル数 [3x3]", "  comboBox_selectMargin_Cell マージンサイズ[%] [1]",
                "  checkBox_BothSideMargin_Cell 両側マージン [on]", " group group1 (hidden)",
                "  button_ReadMergeArea ReadMergeArea", "  button_MergeTest MergeTest", ""), output.ToString());
        }

        [Fact]
        public void InCellGrid_FillsTheMergedBlockOrWithMergeOffTheActiveCell()
        {
            // B2:D5 spans columns 2 to 4 and rows 2 to 5: 144×60 points from (48, 15). C3 lies
            // inside it, and a 2×2 grid gives 72×30 slots, filled row by row.
            _host.Run("merge B2:D5");
            _host.Run("select C3");
            _host.Run("type comboBox_selectSize 2x2");
            Assert.True(Choose("click buttonMatrix", 4));

            // This click turns merge support off, so the grid covers C3 alone: 48×15 at (96, 30).
            // A 3×3 grid gives 16×5 slots, and image 4 lands in column 1, row 1 at (112, 35).
            _host.Run("click checkBox_Merage");
            _host.Run("type comboBox_selectSize 3x3");
            Assert.True(Choose("click buttonMatrix", 5));

            Assert.Equal(9, Sheet.Shapes.Count);
            for (int i = 0; i < 4; i++)
            {
                AssertInSlot(Sheet.Shapes.Take(4), i, 48 + i % 2 * 72, 15 + i / 2 * 30, 72, 30, 1);
            }
            for (int i = 0; i < 5; i++)
            {
                AssertInSlot(Sheet.Shapes.Skip(4), i, 96 + i % 3 * 16, 30 + i / 3 * 5, 16, 5, 1);
            }
        }

        [Fact]
        public void Diagonal_PlacesOneImagePerDiagonalSlotAndRefusesANonSquareSize()
        {
            _host.Run("select B2");
            Assert.True(Choose("click buttonOblique", 3));

            // 2×3 is not square. The dialog still opens, a message box must be answered, and no
            // picture is added, so the count stays at 3.
            _host.Run("type comboBox_selectSize 2x3");
            Assert.True(Choose("click buttonOblique", 3, true));

            Assert.Equal(3, Sheet.Shapes.Count);
            for (int i = 0; i < 3; i++)
            {
                AssertInSlot(Sheet.Shapes, i, 48 + i * 16, 15 + i * 5, 16, 5, 1);
            }
        }

        [Fact]
        public void EachCell_PlacesOneImagePerCellFromTheActiveCell()
        {
            _host.Run("select B2");
            Assert.True(Choose("click button_Matrix", 5));

            Assert.Equal(5, Sheet.Shapes.Count);
            for (int i = 0; i < 5; i++)
            {
                AssertInSlot(Sheet.Shapes, i, 48 + i % 3 * 48, 15 + i / 3 * 15, 48, 15, 1);
            }
        }

        [Fact]
        public void Settings_ApplyOnlyWhenTheyParseAndEachGroupKeepsItsOwn()
        {
            _host.Run("select B2");
            _host.Run("type comboBox_selectSize 2x1");
            // 'abc' and the full-width digits must be ignored, leaving 2x1: two 24×15 slots across
            // B2. 'x' leaves the margin at 10.
            _host.Run("type comboBox_selectSize abc");
            _host.Run("type comboBox_selectSize ３x３");
            _host.Run("type comboBox_selectMargin 10");
            _host.Run("type comboBox_selectMargin x");
            Assert.True(Choose("click buttonMatrix", 2));
            _host.Run("click checkBox_BothSideMargin");
            Assert.True(Choose("click buttonMatrix", 2));
            _host.Run("type comboBox_selectMatSize 1x2");
            _host.Run("type comboBox_selectMargin_Cell 5");
            // The per-cell group keeps its own 1x2 size, 5% margin and both-side margin. The two
            // images therefore stack in B2 and B3, unaffected by the other group's settings.
            Assert.True(Choose("click button_Matrix", 2));

            Assert.Equal(6, Sheet.Shapes.Count);
            for (int i = 0; i < 2; i++)
            {
                AssertInSlot(Sheet.Shapes.Take(2), i, 48 + i * 24, 15, 24, 15, 10);
                AssertInSlot(Sheet.Shapes.Skip(2).Take(2), i, 48 + i * 24, 15, 24, 15, 0);
                AssertInSlot(Sheet.Shapes.Skip(4), i, 48, 15 + i * 15, 48, 15, 5);
            }
        }

        [Fact]
        public void HiddenGroup_MergesA1ToD1AndWritesIntoTheMergedBlock()
        {
            _host.Run("click button_MergeTest");
            _host.Run("select C1");
            _host.Run("click button_ReadMergeArea");

            // The string conversion gives both parts absolute, and B1 reports the whole block. The
            // text is expected in A1, the block's top-left cell, although C1 was selected.
            Assert.Equal("$A$1:$D$1", (string)Sheet.Cells[1, 2].MergeArea.Address);
            Assert.Equal("Hello Word!", Sheet.Cells[1, 1].Value);
        }

        /// <summary>
        /// Runs a command that opens the file dialog, and answers it with the first images; then,
        /// when asked, presses OK on the message box. A window found is given the X focus first,
        /// tried again while it is still being mapped. False when a window did not come.
        /// </summary>
        private bool Choose(string command, int images, bool thenMessage = false)
        {
            var names = string.Join(" ", _images.Take(images).Select(f => "\"" + f + "\""));
            // answer() makes up to 50 tries, 0.2 s apart and each cut off after 5 s, to find and
            // focus a visible window whose whole title matches the pattern. The script then types
            // the quoted file names, separated by spaces, and presses Return.
            var script = "answer() { for i in $(seq 50); do timeout 5 xdotool search --onlyvisible --name \"$1\" windowfocus --sync && return; sleep 0.2; done; return 1; }\n"
                + "answer '^default\\.jpg$' && sleep 0.5 && xdotool type '" + names + "' && xdotool key Return"
                + (thenMessage ? " && answer '^OK$' && sleep 0.5 && xdotool key Return" : "") + "\n";
            // bash reads the script from its input, which is closed so that bash exits after the
            // last line. It is started before the command so it is already searching when the
            // dialog appears. Because the script is one && chain, the exit code is 0 only if every
            // step succeeded.
            var bash = Process.Start(new ProcessStartInfo("bash") { RedirectStandardInput = true, UseShellExecute = false });
            bash.StandardInput.Write(script);
            bash.StandardInput.Close();
            _host.Run(command);
            bash.WaitForExit();
            return bash.ExitCode == 0;
        }

        /// <summary>
        /// Asserts that image number <paramref name="image"/> stands once among the pictures, fitted
        /// inside the slot less the margin in percent on each side.
        /// </summary>
        private void AssertInSlot(IEnumerable<Shape> pictures, int image, double left, double top, double width, double height, double margin)
        {
            var picture = pictures.Single(p => p.File == _images[image]);
            using (var bitmap = Image.FromFile(picture.File))
            {
                // The slot shrinks by margin percent of its width on each side and of its height
                // at top and bottom. For a 48×15 cell at 1%, that gives 47.04×14.7 from (48.48,
                // 15.15).
                FittingTests.AssertFitted(picture.Left, picture.Top, picture.Width, picture.Height,
                    left + width * margin / 100, top + height * margin / 100,
                    width * (1 - margin / 50), height * (1 - margin / 50), (double)bitmap.Width / bitmap.Height);
            }
        }
    }
}
