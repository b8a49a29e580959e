namespace InsertImageToCell
{
    partial class Ribbon_InsertImage : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Ribbon_InsertImage()
            : base(Globals.Factory.GetRibbonFactory())
        {
            this.InitializeComponent();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem3 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem4 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem5 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem6 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem7 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem8 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem9 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem10 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem11 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem12 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem13 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem14 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem15 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem16 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem17 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem18 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem19 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem20 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem21 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem22 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem23 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem24 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem25 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem26 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem27 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem28 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem29 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem30 = this.Factory.CreateRibbonDropDownItem();
            this.tab_InsertImage = this.Factory.CreateRibbonTab();
            this.groupInnerCell = this.Factory.CreateRibbonGroup();
            this.comboBox_selectSize = this.Factory.CreateRibbonComboBox();
            this.comboBox_selectMargin = this.Factory.CreateRibbonComboBox();
            this.checkBox_BothSideMargin = this.Factory.CreateRibbonCheckBox();
            this.groupEachCell = this.Factory.CreateRibbonGroup();
            this.comboBox_selectMatSize = this.Factory.CreateRibbonComboBox();
            this.comboBox_selectMargin_Cell = this.Factory.CreateRibbonComboBox();
            this.checkBox_BothSideMargin_Cell = this.Factory.CreateRibbonCheckBox();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.checkBox_Merage = this.Factory.CreateRibbonCheckBox();
            this.buttonMatrix = this.Factory.CreateRibbonButton();
            this.buttonOblique = this.Factory.CreateRibbonButton();
            this.button_Matrix = this.Factory.CreateRibbonButton();
            this.button_ReadMergeArea = this.Factory.CreateRibbonButton();
            this.button_MergeTest = this.Factory.CreateRibbonButton();
            this.label_InVisible_Space = this.Factory.CreateRibbonLabel();
            this.tab_InsertImage.SuspendLayout();
            this.groupInnerCell.SuspendLayout();
            this.groupEachCell.SuspendLayout();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_InsertImage
            // 
            this.tab_InsertImage.Groups.Add(this.groupInnerCell);
            this.tab_InsertImage.Groups.Add(this.groupEachCell);
            this.tab_InsertImage.Groups.Add(this.group1);
            this.tab_InsertImage.Label = "きっちり貼付";
            this.tab_InsertImage.Name = "tab_InsertImage";
            // 
            // groupInnerCell
            // 
            this.groupInnerCell.Items.Add(this.buttonMatrix);
            this.groupInnerCell.Items.Add(this.buttonOblique);
            this.groupInnerCell.Items.Add(this.comboBox_selectSize);
            this.groupInnerCell.Items.Add(this.comboBox_selectMargin);
            this.groupInnerCell.Items.Add(this.label_InVisible_Space);
            this.groupInnerCell.Items.Add(this.checkBox_BothSideMargin);
            this.groupInnerCell.Items.Add(this.checkBox_Merage);
            this.groupInnerCell.Label = "セル内";
            this.groupInnerCell.Name = "groupInnerCell";
            // 
            // comboBox_selectSize
            // 
            ribbonDropDownItem1.Label = "1x1";
            ribbonDropDownItem2.Label = "2x2";
            ribbonDropDownItem3.Label = "3x3";
            ribbonDropDownItem4.Label = "4x4";
            ribbonDropDownItem5.Label = "5x5";
            ribbonDropDownItem6.Label = "6x6";
            this.comboBox_selectSize.Items.Add(ribbonDropDownItem1);
            this.comboBox_selectSize.Items.Add(ribbonDropDownItem2);
            this.comboBox_selectSize.Items.Add(ribbonDropDownItem3);
            this.comboBox_selectSize.Items.Add(ribbonDropDownItem4);
            this.comboBox_selectSize.Items.Add(ribbonDropDownItem5);
            this.comboBox_selectSize.Items.Add(ribbonDropDownItem6);
            this.comboBox_selectSize.Label = "  セル内の画像数";
            this.comboBox_selectSize.MaxLength = 5;
            this.comboBox_selectSize.Name = "comboBox_selectSize";
            this.comboBox_selectSize.ScreenTip = "セルに張り付ける数を選択しておいてください。";
            this.comboBox_selectSize.SuperTip = "セルに張り付ける数を選択しておいてください。";
            this.comboBox_selectSize.Text = "3x3";
            this.comboBox_selectSize.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ComboBox_selectSize_TextChanged);
            // 
            // comboBox_selectMargin
            // 
            ribbonDropDownItem7.Label = "0";
            ribbonDropDownItem8.Label = "1";
            ribbonDropDownItem9.Label = "1.5";
            ribbonDropDownItem10.Label = "2";
            ribbonDropDownItem11.Label = "2.5";
            ribbonDropDownItem12.Label = "3";
            ribbonDropDownItem13.Label = "4";
            ribbonDropDownItem14.Label = "5";
            this.comboBox_selectMargin.Items.Add(ribbonDropDownItem7);
            this.comboBox_selectMargin.Items.Add(ribbonDropDownItem8);
            this.comboBox_selectMargin.Items.Add(ribbonDropDownItem9);
            this.comboBox_selectMargin.Items.Add(ribbonDropDownItem10);
            this.comboBox_selectMargin.Items.Add(ribbonDropDownItem11);
            this.comboBox_selectMargin.Items.Add(ribbonDropDownItem12);
            this.comboBox_selectMargin.Items.Add(ribbonDropDownItem13);
            this.comboBox_selectMargin.Items.Add(ribbonDropDownItem14);
            this.comboBox_selectMargin.Label = "  マージンサイズ[%]";
            this.comboBox_selectMargin.Name = "comboBox_selectMargin";
            this.comboBox_selectMargin.Text = "1";
            this.comboBox_selectMargin.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ComboBox_selectMargin_TextChanged);
            // 
            // checkBox_BothSideMargin
            // 
            this.checkBox_BothSideMargin.Checked = true;
            this.checkBox_BothSideMargin.Label = "両側マージン";
            this.checkBox_BothSideMargin.Name = "checkBox_BothSideMargin";
            this.checkBox_BothSideMargin.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CheckBox_BothSideMargin_Click);
            // 
            // groupEachCell
            // 
            this.groupEachCell.Items.Add(this.button_Matrix);
            this.groupEachCell.Items.Add(this.comboBox_selectMatSize);
            this.groupEachCell.Items.Add(this.comboBox_selectMargin_Cell);
            this.groupEachCell.Items.Add(this.checkBox_BothSideMargin_Cell);
            this.groupEachCell.Label = "各セル";
            this.groupEachCell.Name = "groupEachCell";
            // 
            // comboBox_selectMatSize
            // 
            ribbonDropDownItem15.Label = "1x1";
            ribbonDropDownItem16.Label = "2x2";
            ribbonDropDownItem17.Label = "3x3";
            ribbonDropDownItem18.Label = "4x4";
            ribbonDropDownItem19.Label = "5x5";
            ribbonDropDownItem20.Label = "6x6";
            ribbonDropDownItem21.Label = "7x7";
            ribbonDropDownItem22.Label = "8x8";
            this.comboBox_selectMatSize.Items.Add(ribbonDropDownItem15);
            this.comboBox_selectMatSize.Items.Add(ribbonDropDownItem16);
            this.comboBox_selectMatSize.Items.Add(ribbonDropDownItem17);
            this.comboBox_selectMatSize.Items.Add(ribbonDropDownItem18);
            this.comboBox_selectMatSize.Items.Add(ribbonDropDownItem19);
            this.comboBox_selectMatSize.Items.Add(ribbonDropDownItem20);
            this.comboBox_selectMatSize.Items.Add(ribbonDropDownItem21);
            this.comboBox_selectMatSize.Items.Add(ribbonDropDownItem22);
            this.comboBox_selectMatSize.Label = "  セル数";
            this.comboBox_selectMatSize.MaxLength = 5;
            this.comboBox_selectMatSize.Name = "comboBox_selectMatSize";
            this.comboBox_selectMatSize.ScreenTip = "セルの数を選択しておいてください。";
            this.comboBox_selectMatSize.SuperTip = "セルの数を選択しておいてください。";
            this.comboBox_selectMatSize.Text = "3x3";
            this.comboBox_selectMatSize.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ComboBox_selectMatSize_TextChanged);
            // 
            // comboBox_selectMargin_Cell
            // 
            ribbonDropDownItem23.Label = "0";
            ribbonDropDownItem24.Label = "1";
            ribbonDropDownItem25.Label = "1.5";
            ribbonDropDownItem26.Label = "2";
            ribbonDropDownItem27.Label = "2.5";
            ribbonDropDownItem28.Label = "3";
            ribbonDropDownItem29.Label = "4";
            ribbonDropDownItem30.Label = "5";
            this.comboBox_selectMargin_Cell.Items.Add(ribbonDropDownItem23);
            this.comboBox_selectMargin_Cell.Items.Add(ribbonDropDownItem24);
            this.comboBox_selectMargin_Cell.Items.Add(ribbonDropDownItem25);
            this.comboBox_selectMargin_Cell.Items.Add(ribbonDropDownItem26);
            this.comboBox_selectMargin_Cell.Items.Add(ribbonDropDownItem27);
            this.comboBox_selectMargin_Cell.Items.Add(ribbonDropDownItem28);
            this.comboBox_selectMargin_Cell.Items.Add(ribbonDropDownItem29);
            this.comboBox_selectMargin_Cell.Items.Add(ribbonDropDownItem30);
            this.comboBox_selectMargin_Cell.Label = "  マージンサイズ[%]";
            this.comboBox_selectMargin_Cell.Name = "comboBox_selectMargin_Cell";
            this.comboBox_selectMargin_Cell.Text = "1";
            this.comboBox_selectMargin_Cell.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ComboBox_selectMargin_Cell_TextChanged);
            // 
            // checkBox_BothSideMargin_Cell
            // 
            this.checkBox_BothSideMargin_Cell.Checked = true;
            this.checkBox_BothSideMargin_Cell.Label = "両側マージン";
            this.checkBox_BothSideMargin_Cell.Name = "checkBox_BothSideMargin_Cell";
            this.checkBox_BothSideMargin_Cell.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CheckBox_BothSideMargin_Cell_Click);
            // 
            // group1
            // 
            this.group1.Items.Add(this.button_ReadMergeArea);
            this.group1.Items.Add(this.button_MergeTest);
            this.group1.Label = "group1";
            this.group1.Name = "group1";
            this.group1.Visible = false;
            // 
            // checkBox_Merage
            // 
            this.checkBox_Merage.Checked = true;
            this.checkBox_Merage.Description = "結合セル内で貼り付けを行うかどうか";
            this.checkBox_Merage.Label = "結合セル有効化";
            this.checkBox_Merage.Name = "checkBox_Merage";
            this.checkBox_Merage.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBox_Merage_Click);
            // 
            // buttonMatrix
            // 
            this.buttonMatrix.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonMatrix.Label = "行列貼り付け";
            this.buttonMatrix.Name = "buttonMatrix";
            this.buttonMatrix.OfficeImageId = "PasteAsPicture";
            this.buttonMatrix.ScreenTip = "セル内にきっちり画像を貼り付けます";
            this.buttonMatrix.ShowImage = true;
            this.buttonMatrix.SuperTip = "画像をセル内にぴったり貼り付けます";
            this.buttonMatrix.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ButtonMatrix_Click);
            // 
            // buttonOblique
            // 
            this.buttonOblique.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonOblique.Label = "斜め貼り付け";
            this.buttonOblique.Name = "buttonOblique";
            this.buttonOblique.OfficeImageId = "DrawArrow";
            this.buttonOblique.ScreenTip = "セルの中に対角線上に画像を貼り付けます";
            this.buttonOblique.ShowImage = true;
            this.buttonOblique.SuperTip = "セルの中に対角線上に画像を貼り付けます";
            this.buttonOblique.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ButtonOblique_Click);
            // 
            // button_Matrix
            // 
            this.button_Matrix.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_Matrix.Label = "行列貼り付け";
            this.button_Matrix.Name = "button_Matrix";
            this.button_Matrix.OfficeImageId = "PasteAsNestedTable";
            this.button_Matrix.ScreenTip = "各セルにきっちり画像を貼り付けます";
            this.button_Matrix.ShowImage = true;
            this.button_Matrix.SuperTip = "各セルにきっちり画像を貼り付けます";
            this.button_Matrix.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Button_Matrix_Click);
            // 
            // button_ReadMergeArea
            // 
            this.button_ReadMergeArea.Label = "ReadMergeArea";
            this.button_ReadMergeArea.Name = "button_ReadMergeArea";
            this.button_ReadMergeArea.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_ReadMergeArea_Click);
            // 
            // button_MergeTest
            // 
            this.button_MergeTest.Label = "MergeTest";
            this.button_MergeTest.Name = "button_MergeTest";
            this.button_MergeTest.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_MergeTest_Click);
            // 
            // label_InVisible_Space
            // 
            this.label_InVisible_Space.Label = "                       ";
            this.label_InVisible_Space.Name = "label_InVisible_Space";
            // 
            // Ribbon_InsertImage
            // 
            this.Name = "Ribbon_InsertImage";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.tab_InsertImage);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon_InsertImage_Load);
            this.tab_InsertImage.ResumeLayout(false);
            this.tab_InsertImage.PerformLayout();
            this.groupInnerCell.ResumeLayout(false);
            this.groupInnerCell.PerformLayout();
            this.groupEachCell.ResumeLayout(false);
            this.groupEachCell.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab_InsertImage;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupInnerCell;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox comboBox_selectSize;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox comboBox_selectMargin;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox_BothSideMargin;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupEachCell;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox comboBox_selectMatSize;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox comboBox_selectMargin_Cell;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox_BothSideMargin_Cell;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox_Merage;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel label_InVisible_Space;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonMatrix;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonOblique;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_Matrix;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_ReadMergeArea;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_MergeTest;
    }

    partial class ThisRibbonCollection
    {
        internal Ribbon_InsertImage Ribbon_InsertImage
        {
            get { return this.GetRibbon<Ribbon_InsertImage>(); }
        }
    }
}
