/*
 * Ribbon handlers that paste picture files into the active Excel sheet, sized to fit the cells.
 * The combo boxes and check boxes only update private fields. The three paste buttons read those
 * fields when clicked. In-cell pasting divides the active cell (or its merged block) into a grid
 * and places images in its elements as a full grid or along the diagonal. Per-cell pasting puts
 * one image in each cell of a block that starts at the active cell. Each pass opens a multi-select
 * file dialog, keeps only paths that exist, remembers the folder, and embeds each picture so that
 * it moves and resizes with its cells.
 */
using InsetImageToCell;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace InsertImageToCell
{
    public partial class Ribbon_InsertImage
    {
        /// <summary>
        /// Grid counts for the in-cell buttons. ComboBox_selectSize_TextChanged replaces them, and
        /// they start at 3 to match that combo's initial "3x3" text.
        /// </summary>
        private int _matrixSize_Vertical = 3;
        private int _matrixSize_Horizontal = 3;
        /// <summary>
        /// Margin percentage and the both-sides flag for in-cell pasting. Both go unchanged to
        /// InnerCellInfo.
        /// </summary>
        private float _marginSizePercent = 1.0f;
        private bool _bothSideMargin = true;

        /// <summary>
        /// When true, in-cell pasting measures the active cell's MergeArea instead of the cell
        /// itself.
        /// </summary>
        private bool _enableMergeCell = true;

        /// <summary>
        /// Folder the file dialog opens in. Each successful selection replaces it with the folder
        /// of the first existing file.
        /// </summary>
        private String _curDir = "C:\\";


        /// <summary>
        /// Counterparts of the in-cell settings, used only by per-cell pasting (PasteToEachCell)
        /// and set by the "各セル" group's controls.
        /// </summary>
        private int _matrixSize_Vertical_Mat = 3;
        private int _matrixSize_Horizontal_Mat = 3;
        private float _marginSizePercent_Mat = 1.0f;
        private bool _bothSideMargin_Mat = true;

        private void Ribbon_InsertImage_Load(object sender, RibbonUIEventArgs e)
        {
        }

        /// <summary>
        /// In-cell grid paste. The dialog is created fresh each time, so it picks up the latest
        /// _curDir.
        /// </summary>
        private void ButtonMatrix_Click(object sender, RibbonControlEventArgs e)
        {
            var dlg = SetFileNamesDialog();

            //ダイアログを表示し、ユーザーが[開く]ボタンをクリックしたときは…
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    //選択された1つ目のファイルが保存されているパスを基にブックインスタンスを生成
                    List<string> fileNames = GetFileNameList(dlg.FileNames);
                    // Remembers the folder of the first chosen file so the next dialog opens
                    // there. If none of the chosen files still exist, the list is empty, indexing
                    // throws, nothing is pasted and the error's message shows.
                    _curDir = Path.GetDirectoryName(fileNames[0]);
                    PasteToElementInCell(fileNames, "Matrix");
                }
                catch (Exception ex)
                {
                    // Any failure during the paste ends it with its message. Pictures added
                    // before the failure remain.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same flow as ButtonMatrix_Click, except that it passes "Diagonal" to
        /// PasteToElementInCell.
        /// </summary>
        private void ButtonOblique_Click(object sender, RibbonControlEventArgs e)
        {
            var dlg = SetFileNamesDialog();

            //ダイアログを表示し、ユーザーが[開く]ボタンをクリックしたときは…
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    //選択された1つ目のファイルが保存されているパスを基にブックインスタンスを生成
                    List<string> fileNames = GetFileNameList(dlg.FileNames);
                    _curDir = Path.GetDirectoryName(fileNames[0]);
                    PasteToElementInCell(fileNames, "Diagonal");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Places the chosen images inside the active cell (or its merged block) as a grid
        /// ("Matrix") or along the diagonal ("Diagonal"). Any other mode string does nothing. Each
        /// image is fitted into its grid element with the current margin settings.
        /// </summary>
        private void PasteToElementInCell(List<string> fileNames, String mode)
        {
            // Reads the active sheet and cell at click time, so the images go wherever the
            // selection is now.
            Worksheet worksheet = Globals.ThisAddIn.Application.ActiveSheet;
            Range activeCell = Globals.ThisAddIn.Application.ActiveCell;
            float cellLeftPos = (float)activeCell.Left;
            float cellTopPos = (float)activeCell.Top;
            float cellWidth = (float)activeCell.Width;
            float cellHeight = (float)activeCell.Height;

            // For an unmerged cell, MergeArea is the cell itself, so the bounds do not change. For
            // a merged block, the whole block's rectangle is used, not just the top-left cell.
            if (_enableMergeCell)
            {
                cellLeftPos = (float)activeCell.MergeArea.Left;
                cellTopPos = (float)activeCell.MergeArea.Top;
                cellWidth = (float)activeCell.MergeArea.Width;
                cellHeight = (float)activeCell.MergeArea.Height;
            }

            // Left, top, width and height are in Excel points, so every position derived from them
            // can be passed directly to AddPicture.
            ElemData elemData = new ElemData(cellLeftPos, cellTopPos, cellWidth, cellHeight);

            if (mode == "Matrix")
            {
                // The grid is built once from the merged-or-single cell rectangle and the current
                // margin settings. It is then queried per element.
                InnerCellInfo info = new InnerCellInfo(elemData, 
                    _matrixSize_Vertical, _matrixSize_Horizontal,
                    _marginSizePercent, _bothSideMargin);

                for (int v_i = 0; v_i < _matrixSize_Vertical; v_i++)
                {
                    for (int h_i = 0; h_i < _matrixSize_Horizontal; h_i++)
                    {

                        // File order runs across each row before moving down. With a 3x3 grid,
                        // row 1 of column 2 takes 2 + 1*3 = 5, the sixth file. Slots past the last
                        // file stay empty.
                        int target_index = v_i+(h_i*_matrixSize_Vertical);
                        if(target_index >= fileNames.Count)
                        {
                            continue;
                        }

                        int width = 0;
                        int height = 0;
                        
                        // Opens the file only to read its pixel size. The using block disposes it
                        // before Excel loads the same path, so the file is not held open.
                        using (var image = System.Drawing.Image.FromFile(fileNames[target_index]))
                        {
                            width = image.Width;
                            height = image.Height;
                        }

                        // The pixel size is passed so the returned rectangle can follow the
                        // image's proportions inside element (v_i, h_i). Its coordinates are what
                        // AddPicture receives.
                        ElemData targetElem = info.GetInnerImageInMatrixElem(v_i, h_i,
                            new Size(width, height));

                        // LinkToFile=msoFalse and SaveWithDocument=msoCTrue embed a copy in the
                        // workbook. xlMoveAndSize makes the picture move and resize with the cells
                        // beneath it.
                        worksheet.Shapes.AddPicture(fileNames[target_index],
                            MsoTriState.msoFalse, MsoTriState.msoCTrue,
                            targetElem.LeftPos, targetElem.TopPos,
                            targetElem.Width, targetElem.Height).Placement = XlPlacement.xlMoveAndSize;
                    }
                }

            }
            else if (mode == "Diagonal")
            {
                // The 3 is always overwritten or abandoned. A diagonal is only placed when the
                // grid is square, for example "4x4" gives max_size 4. With "2x3", the message
                // shows and nothing is pasted.
                int max_size = 3;
                if (_matrixSize_Vertical == _matrixSize_Horizontal)
                {
                    max_size = _matrixSize_Horizontal;
                }
                else
                {
                    MessageBox.Show("縦横同じサイズではありません。何もしません。");
                    return;
                }

                // A square grid of max_size by max_size elements over the same cell rectangle.
                InnerCellInfo info = new InnerCellInfo(elemData, max_size, max_size,
                    _marginSizePercent, _bothSideMargin);

                for (int i = 0; i < max_size; i++)
                {
                    int target_index = i;
                    // Files are taken in selection order, one per diagonal element. With a 4x4
                    // grid and two files, only elements (0,0) and (1,1) are filled and the loop
                    // ends there.
                    if (target_index >= fileNames.Count)
                    {
                        return;
                    }

                    int width = 0;
                    int height = 0;

                    using (var image = System.Drawing.Image.FromFile(fileNames[target_index]))
                    {
                        width = image.Width;
                        height = image.Height;
                    }

                    // Row and column index are both i, which places the images on the top-left to
                    // bottom-right diagonal.
                    ElemData targetElem = info.GetInnerImageInMatrixElem(i, target_index,
                        new Size(width, height));

                    worksheet.Shapes.AddPicture(fileNames[target_index],
                        MsoTriState.msoFalse, MsoTriState.msoCTrue,
                        targetElem.LeftPos, targetElem.TopPos,
                        targetElem.Width, targetElem.Height).Placement = XlPlacement.xlMoveAndSize;
                }

            }

        }




        /// <summary>
        /// Applies a new in-cell grid size whenever the combo text changes, whether it was typed or
        /// picked.
        /// </summary>
        private void ComboBox_selectSize_TextChanged(object sender, RibbonControlEventArgs e)
        {
            try
            {
                RibbonComboBox comboBox = (RibbonComboBox)sender;

                // When Item1 reports success, Item2 becomes the vertical count and Item3 the
                // horizontal one. On failure the previous sizes stay in effect.
                var res = InsertImageUtility.CheckSize_HVNum(comboBox.Text);
                if (res.Item1)
                {
                    _matrixSize_Vertical = res.Item2;
                    _matrixSize_Horizontal = res.Item3;
                }
            }
            catch(Exception ex)
            {
                // Any exception is caught and discarded, so an unreadable entry leaves the
                // settings as they were and shows nothing.
                ex.ToString();
            }

        }

        /// <summary>
        /// Stores the in-cell margin percentage when the text parses as a number, for example "2.5"
        /// gives 2.5f. Other text keeps the old value.
        /// </summary>
        private void ComboBox_selectMargin_TextChanged(object sender, RibbonControlEventArgs e)
        {
            try
            {
                RibbonComboBox comboBox = (RibbonComboBox)sender;

                var res = InsertImageUtility.CheckFloatingPointNumber(comboBox.Text);
                if (res.Item1)
                {
                    _marginSizePercent = res.Item2;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Mirrors the check box into _bothSideMargin, which is read only at the next in-cell
        /// paste.
        /// </summary>
        private void CheckBox_BothSideMargin_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                RibbonCheckBox checkBox = (RibbonCheckBox)sender;
                _bothSideMargin = checkBox.Checked;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// Per-cell paste. It uses the same dialog and error handling as the in-cell buttons, but
        /// calls PasteToEachCell.
        /// </summary>
        private void Button_Matrix_Click(object sender, RibbonControlEventArgs e)
        {
            var dlg = SetFileNamesDialog();

            //ダイアログを表示し、ユーザーが[開く]ボタンをクリックしたときは…
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    //選択された1つ目のファイルが保存されているパスを基にブックインスタンスを生成
                    List<string> fileNames = GetFileNameList(dlg.FileNames);
                    _curDir = Path.GetDirectoryName(fileNames[0]);
                    PasteToEachCell(fileNames);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Places one image per worksheet cell, fitting it into that cell's own rectangle. Merged
        /// cells are not considered here.
        /// </summary>
        private void PasteToEachCell(List<string> fileNames)
        {
            Worksheet worksheet = Globals.ThisAddIn.Application.ActiveSheet;

            Range activeCell = Globals.ThisAddIn.Application.ActiveCell;
            // Row and Column are 1-based sheet indexes and serve as the block's top-left corner.
            int columnIndex = activeCell.Column;
            int rowIndex = activeCell.Row;

            for (int v_i=0; v_i < _matrixSize_Vertical_Mat; v_i++)
            {
                for (int h_i=0; h_i < _matrixSize_Horizontal_Mat; h_i++)
                {
                    // h_i offsets the row and v_i offsets the column. So columns run to
                    // _matrixSize_Vertical_Mat and rows to _matrixSize_Horizontal_Mat. From C3
                    // with 3x3, h_i=1 and v_i=2 give row 4, column E.
                    Range targetCell = worksheet.Cells[rowIndex+h_i, columnIndex+v_i];
                    float cellLeftPos = (float)targetCell.Left;
                    float cellTopPos = (float)targetCell.Top;
                    float cellWidth = (float)targetCell.Width;
                    float cellHeight = (float)targetCell.Height;

                    ElemData cellElem = new ElemData(cellLeftPos, cellTopPos, cellWidth, cellHeight);

                    // With V=3, the cell one row down and two columns across takes 2 + 1*3 = 5,
                    // the sixth file. Files fill each row from the left before moving down. Cells
                    // past the last file are skipped.
                    int target_index = v_i + (h_i * _matrixSize_Vertical_Mat);
                    if (target_index >= fileNames.Count)
                    {
                        continue;
                    }

                    int width = 0;
                    int height = 0;

                    using (var image = System.Drawing.Image.FromFile(fileNames[target_index]))
                    {
                        width = image.Width;
                        height = image.Height;
                    }
                    ElemData targetElem = null; 
                    // With the both-sides box cleared, the margin percentage is ignored and the
                    // image is fitted with zero margin. The box therefore switches the margin off
                    // rather than making it one-sided.
                    if (_bothSideMargin_Mat)
                    {
                        targetElem = CalcFitImage.CalcFitImageToCell(cellElem, new Size(width, height),
                            _marginSizePercent_Mat, _bothSideMargin_Mat);
                    }
                    else
                    {
                        targetElem = CalcFitImage.CalcFitImageToCell(cellElem, new Size(width, height),
                            0.0f, false);
                    }

                    // A null fit stops the whole pass. Cells still ahead get nothing, and pictures
                    // already placed stay.
                    if(targetElem == null)
                    {
                        return;
                    }

                    // Embeds the picture in the workbook and ties it to the cell with
                    // xlMoveAndSize, as in the in-cell paste.
                    worksheet.Shapes.AddPicture(fileNames[target_index],
                        MsoTriState.msoFalse, MsoTriState.msoCTrue,
                        targetElem.LeftPos, targetElem.TopPos,
                        targetElem.Width, targetElem.Height).Placement = XlPlacement.xlMoveAndSize;

                }
            }
        }

        /// <summary>
        /// Same parsing as the in-cell size combo, but for the per-cell block dimensions.
        /// </summary>
        private void ComboBox_selectMatSize_TextChanged(object sender, RibbonControlEventArgs e)
        {
            try
            {
                RibbonComboBox comboBox = (RibbonComboBox)sender;

                var res = InsertImageUtility.CheckSize_HVNum(comboBox.Text);
                if (res.Item1)
                {
                    _matrixSize_Vertical_Mat = res.Item2;
                    _matrixSize_Horizontal_Mat = res.Item3;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Per-cell margin percentage. It only takes effect while _bothSideMargin_Mat is true.
        /// </summary>
        private void ComboBox_selectMargin_Cell_TextChanged(object sender, RibbonControlEventArgs e)
        {
            try
            {
                RibbonComboBox comboBox = (RibbonComboBox)sender;

                var res = InsertImageUtility.CheckFloatingPointNumber(comboBox.Text);
                if (res.Item1)
                {
                    _marginSizePercent_Mat = res.Item2;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Besides the margin sides, this flag decides in PasteToEachCell whether any margin is
        /// applied at all.
        /// </summary>
        private void CheckBox_BothSideMargin_Cell_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                RibbonCheckBox checkBox = (RibbonCheckBox)sender;
                _bothSideMargin_Mat = checkBox.Checked;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Toggles whether in-cell pasting measures the merged block or only the active cell.
        /// </summary>
        private void checkBox_Merage_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                RibbonCheckBox checkBox = (RibbonCheckBox)sender;
                _enableMergeCell = checkBox.Checked;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }


        /// <summary>
        /// Builds a multi-select dialog limited to jpg, png and bmp files and starting in _curDir.
        /// RestoreDirectory puts the process's current directory back after the dialog closes.
        /// </summary>
        private OpenFileDialog SetFileNamesDialog()
        {
            var dlg = new OpenFileDialog()
            {
                //デフォルト名を引き継がない
                FileName = "default.jpg",

                //デフォルトのフォルダーを設定
                InitialDirectory = _curDir,

                //ファイルのフィルタを作成
                Filter =
                "jpgファイル(*.jpg;*.JPG)|*.jpg;*.JPG" +
                "|pngファイル(*.png;*.PNG)|*.png;*.PNG" +
                "|bmpファイル(*.bmp;*.BMP)|*.bmp;*.BMP",

                //フィルタの最初の初期値
                FilterIndex = 1,

                //ダイアログのタイトルを設定
                Title = "開くファイルを選択してください",

                //ダイアログボックスを閉じるのに操作したボタンに応じて、リンクを解決するか、現在のディレクトリを元のディレクトリを復元するかを設定
                RestoreDirectory = true,

                //存在しないパスが指定されたときに、エラーメッセージを表示するかを設定
                CheckFileExists = true,

                //存在しないパスが指定されたときに、エラーメッセージを表示するかを設定
                CheckPathExists = true,

                //複数ファイルを選択できるか設定
                Multiselect = true
            };
            return dlg;
        }

        /// <summary>
        /// Keeps only paths that exist, in the order the dialog returned them. The result can be
        /// empty, and callers index its first entry.
        /// </summary>
        private List<string> GetFileNameList(string[] nameArray)
        {
            //ファイル名格納
            List<string> fileNameList = new List<string>();
            foreach (var filename in nameArray)
            {
                if (File.Exists(filename))
                {
                    fileNameList.Add(filename);
                }
            }
            return fileNameList;
        }

        /// <summary>
        /// Places one picture exactly over the active cell, stretched to the cell's width and
        /// height whatever its proportions. With LinkToFile=msoCTrue, the picture is linked to the
        /// file as well as saved.
        /// </summary>
        private void Test(String fileName)
        {
            Worksheet worksheet = Globals.ThisAddIn.Application.ActiveSheet;
            Range activeCell = Globals.ThisAddIn.Application.ActiveCell;
            double cellWidth = activeCell.Width;
            double cellHeight = activeCell.Height;

            float cellLeftPos = (float)activeCell.Left;
            float cellTopPos = (float)activeCell.Top;

            worksheet.Shapes.AddPicture(fileName
                , MsoTriState.msoCTrue, MsoTriState.msoCTrue,
                cellLeftPos, cellTopPos, (float)(cellWidth), (float)(cellHeight)).Placement = XlPlacement.xlMoveAndSize;

        }

        /// <summary>
        /// Places the same file on every diagonal element of the active cell's square grid. It
        /// ignores merging and passes a fixed 200 by 100 size instead of reading the image.
        /// </summary>
        private void PasteToElementInCell_Diagonal(String fileName)
        {
            Worksheet worksheet = Globals.ThisAddIn.Application.ActiveSheet;
            Range activeCell = Globals.ThisAddIn.Application.ActiveCell;
            float cellLeftPos = (float)activeCell.Left;
            float cellTopPos = (float)activeCell.Top;
            float cellWidth = (float)activeCell.Width;
            float cellHeight = (float)activeCell.Height;

            ElemData elemData = new ElemData(cellLeftPos, cellTopPos, cellWidth, cellHeight);

            int max_size = 3;
            if (_matrixSize_Vertical == _matrixSize_Horizontal)
            {
                max_size = _matrixSize_Horizontal;
            }
            else
            {
                MessageBox.Show("縦横同じサイズではありません。何もしません。");
                return;
            }

            InnerCellInfo info = new InnerCellInfo(elemData, max_size, max_size,
                _marginSizePercent, _bothSideMargin);
            
            for (int i = 0; i < max_size; i++)
            {
                // Size(200f, 100f) stands in for the image's pixel size, so each element is fitted
                // as if the picture had a 2:1 width-to-height ratio.
                ElemData targetElem = info.GetInnerImageInMatrixElem(i, i, new Size(200f, 100f));
                worksheet.Shapes.AddPicture(fileName
                    , MsoTriState.msoCTrue, MsoTriState.msoCTrue,
                    targetElem.LeftPos, targetElem.TopPos,
                    targetElem.Width, targetElem.Height).Placement = XlPlacement.xlMoveAndSize;
            }
        }

        /// <summary>
        /// Merges A1 through D1 on the active sheet. The group holding this button is hidden on the
        /// ribbon.
        /// </summary>
        private void button_MergeTest_Click(object sender, RibbonControlEventArgs e)
        {
            Worksheet worksheet = Globals.ThisAddIn.Application.ActiveSheet;

            worksheet.Range["A1", "D1"].Merge();
        }

        /// <summary>
        /// Writes text into the top-left cell of the active cell's merge area, then reads that
        /// area's address, dimensions and cell counts into locals.
        /// </summary>
        private void button_ReadMergeArea_Click(object sender, RibbonControlEventArgs e)
        {
            Worksheet worksheet = Globals.ThisAddIn.Application.ActiveSheet;
            Range activeCell = Globals.ThisAddIn.Application.ActiveCell;

            ((Range)activeCell.MergeArea.Cells[1, 1]).Value = "Hello Word!";

            //選択したセル範囲内にある行数、列数を返す
            var rowCount = activeCell.Rows.Count;
            var columnCount = activeCell.Columns.Count;
            //結合しているセルを示すRangeオブジェクトを返す
            var mergeAddress = activeCell.MergeArea.Address[Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing];
            // Count is the number of cells in the merged block, for example 4 for A1:D1, and 1
            // when the cell is not merged.
            var areaCellSelectCount = activeCell.MergeArea.Count;
            //選択したセルの左上端のセルのアドレスを終える
            string leftUpAddress = activeCell.get_Item(1, Type.Missing).Address;
            string rightDownAddress = activeCell.get_Item(areaCellSelectCount, Type.Missing).Address;
            var firstWidth = activeCell.Width;
            var firstHeight = activeCell.Height;

            var mergeWidth = activeCell.MergeArea.Width;
            var mergeHeight = activeCell.MergeArea.Height;

            var mergeRowCount = activeCell.MergeArea.Rows.Count;
            var mergeColumnCount = activeCell.MergeArea.Columns.Count;

        }

    }
}
