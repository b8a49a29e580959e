/*
 * Geometry for placing an image inside a spreadsheet cell rectangle. InnerCellInfo divides a cell
 * into a grid of equal elements and can shrink each element by a margin. CalcImageMagnification
 * then picks a scale factor so the image fits an element, and CalcImagePos lines the scaled image
 * up against one side of the element and centres it on the other axis. CalcFitImage follows the
 * same steps for a whole cell, with an optional margin. ElemData is a mutable rectangle and Size
 * is an immutable width and height.
 */
namespace InsetImageToCell
{
    /// <summary>
    /// クラス：画像格子の１要素情報
    /// </summary>
    public class InnerCellInfo
    {
        #region パラメータ要素格子設定用プロパティ(private)

        private ElemData _cell;         // target cell element
        private float _marginPercent;   // (%)
        private Size _matrixElemSize;

        #endregion

        #region パラメータ格子分割設定用プロパティ(private)

        private bool _bothMarginON = true;      // isSetMarginX_Y_Both
        private int _verticalImageNumber = 1;   // set_verticalImageNumber
        private int _horizontalImageNumber = 1; // set_horizontalImageNumber

        #endregion

        /// <summary>
        /// Keeps a reference to cell, so later changes to that ElemData move the grid positions,
        /// but the element size is computed only once, here.
        /// </summary>
        public InnerCellInfo(ElemData cell, int vertImgNum, int horizImgNum, float marginPercent, bool bothMargin)
        {
            _cell = cell;
            _verticalImageNumber = vertImgNum;
            _horizontalImageNumber = horizImgNum;
            _marginPercent = marginPercent;
            _bothMarginON = bothMargin;

            // Counts below 1 are raised to 1, which also keeps the divisions below from dividing
            // by zero.
            if (_verticalImageNumber < 1)
            {
                _verticalImageNumber = 1;
            }
            if (_horizontalImageNumber < 1)
            {
                _horizontalImageNumber = 1;
            }
            // The vertical count divides the width and the horizontal count divides the height.
            // For example, a 300x100 cell with counts 3 and 2 gives 100x50 elements.
            _matrixElemSize = new Size(_cell.Width / _verticalImageNumber, _cell.Height / _horizontalImageNumber);


        }

        /// <summary>
        /// xIndex x yIndex 番目のマトリック要素領域を取得。
        /// </summary>
        /// <param name="index_X"></param>
        /// <param name="index_Y"></param>
        /// <returns></returns>
        public ElemData GetMatrixElemInfo(int index_X, int index_Y)
        {
            // An index past the last column or row falls back to 0; it is not taken modulo the
            // count.
            if (index_X > (_verticalImageNumber - 1))
            {
                index_X = 0;
            }
            if (index_Y > (_horizontalImageNumber - 1))
            {
                index_Y = 0;
            }

            // With a cell at (10, 20) and 100x50 elements, index (2, 1) gives left 210 and top 70.
            float leftPos = (index_X * _matrixElemSize.Width) + _cell.LeftPos;
            float topPos = (index_Y * _matrixElemSize.Height) + _cell.TopPos;
            float width = _matrixElemSize.Width;
            float height = _matrixElemSize.Height;

            // The margin is taken from each side. With 10%, the 100x50 element moves by (10, 5)
            // and shrinks to 80x40. A margin of 50% or more leaves a zero or negative size.
            if (_bothMarginON)
            {
                leftPos = leftPos + _matrixElemSize.Width * (_marginPercent / 100.0f);
                topPos = topPos + _matrixElemSize.Height * (_marginPercent / 100.0f);

                width = width * (1.0f - _marginPercent * 2.0f / 100.0f);
                height = height * (1.0f - _marginPercent * 2.0f / 100.0f);

            }

            return new ElemData(leftPos, topPos, width, height);
        }

        /// <summary>
        /// Returns a scale factor in up to three passes, each multiplying the last, and stops as
        /// soon as the scaled image fits inside matrixSize without tolerance. The first pass scales
        /// by the width ratio if the image is too wide, and by the height ratio otherwise.
        /// </summary>
        public static float CalcImageMagnification(Size matrixSize, Size imageSize)
        {
            float mag1 = 1.0f;

            // 倍率１のときに収まるかチェック
            if (imageSize.Width > matrixSize.Width)
            {
                mag1 = matrixSize.Width / imageSize.Width;
            }
            else if (imageSize.Width <= matrixSize.Width)
            {
                if (imageSize.Height > matrixSize.Height)
                {
                    mag1 = matrixSize.Height / imageSize.Height;
                }
                else if (imageSize.Height <= matrixSize.Height)
                {
                    // An image that already fits is scaled up until its height fills the element,
                    // even if that makes it too wide. For example, a 100x50 element and an 80x10
                    // image give 5, which makes the image 400x50.
                    mag1 = matrixSize.Height / imageSize.Height;
                }
            }
            Size visibleImageSize1 = imageSize.GetMultipleSize(mag1);

            if (visibleImageSize1.IsIncluded(matrixSize))
            {
                return mag1;
            }

            // 倍率1に、もう少しで入りそうなとき、横サイズを優先して倍率を改善
            float mag1_5 = 1.0f;

            // The 0.01 tolerance keeps a side that is too large only by rounding from triggering
            // another width rescale. In the 400x50 example the width ratio is 0.25, giving 1.25 in
            // total and a 100x12.5 image, which fits.
            if (visibleImageSize1.Width > matrixSize.Width + 0.01)
            {
                mag1_5 = (matrixSize.Width / visibleImageSize1.Width);

            }
            else if (visibleImageSize1.Height > matrixSize.Height + 0.01)
            {
                mag1_5 = (matrixSize.Height / visibleImageSize1.Height);
            }
            else
            {
                // Reached when neither side is larger by more than 0.01 but the fit test still
                // failed, so the tiny overshoot is removed by the height ratio.
                mag1_5 = (matrixSize.Height / visibleImageSize1.Height);
            }
            Size visibleImageSize2 = imageSize.GetMultipleSize(mag1_5 * mag1);

            if (visibleImageSize2.IsIncluded(matrixSize))
            {
                return mag1_5 * mag1;
            }
            // This last factor is applied without another fit test. The middle and else branches
            // use the same height ratio, so the factor is the width ratio when the second-pass
            // width is larger by more than 0.01, and the height ratio otherwise.
            float mag2 = 1.0f;

            if (visibleImageSize2.Width > matrixSize.Width + 0.01)
            {
                mag2 = (matrixSize.Width / visibleImageSize2.Width);

            }
            else if (visibleImageSize1.Height > matrixSize.Height + 0.01)
            {
                mag2 = (matrixSize.Height / visibleImageSize2.Height);
            }
            else
            {
                mag2 = (matrixSize.Height / visibleImageSize2.Height);
            }
            return mag2 * mag1_5 * mag1;
        }

        /// <summary>
        /// Positions are absolute, in the same space as matrixElem.
        /// </summary>
        public static ElemData CalcImagePos(ElemData matrixElem, Size imageSize, float mag)
        {
            ElemData image = new ElemData(0, 0, 0, 0);

            Size visibleImageSize = imageSize.GetMultipleSize(mag);

            // A scaled width equal to the element width within 0.01 means the width fills the
            // element, so the image starts at the element's left edge and is centred vertically.
            // For example, a 100x12.5 image in an element at (10, 20) sized 100x50 gets top 20 +
            // 25 - 6.25 = 38.75.
            if (  (visibleImageSize.Width - 0.01f <= matrixElem.Width) && (matrixElem.Width <= visibleImageSize.Width + 0.01f))
            {
                // 横複数画像配置（端数が余白となる場合）
                image.LeftPos = matrixElem.LeftPos;
                image.TopPos = matrixElem.TopPos + matrixElem.Height / 2.0f - visibleImageSize.Height / 2.0f;
            }
            else if( (visibleImageSize.Height - 0.01f <= matrixElem.Height) && (matrixElem.Height <= visibleImageSize.Height + 0.01f))
            {
                // 縦複数画像配置（端数が余白となる場合）
                image.LeftPos = matrixElem.LeftPos + matrixElem.Width / 2.0f - visibleImageSize.Width / 2.0f;
                image.TopPos = matrixElem.TopPos;
            }

            // 割り切れていない余白部分を含む要素セル範囲に収める倍率（計算済み倍率）。
            image.Width = visibleImageSize.Width;
            // If neither side matched the element within 0.01, LeftPos and TopPos keep their
            // initial 0, and only the size is set.
            image.Height = visibleImageSize.Height;

            return image;
        }

        /// <summary>
        /// 指定セル内に縦横の画像数index_X, index_Yのための、画像要素情報
        /// </summary>
        /// <param name="index_X"></param>
        /// <param name="index_Y"></param>
        /// <param name="imageSize"></param>
        /// <returns></returns>
        public ElemData GetInnerImageInMatrixElem(int index_X, int index_Y, Size imageSize)
        {
            // 指定の格子領域セルを取得
            ElemData matrixElem = GetMatrixElemInfo(index_X, index_Y);

            // 要素格子に入る倍率を取得
            float mag = CalcImageMagnification(new Size(matrixElem.Width, matrixElem.Height), imageSize);

            // 格子要素セルに収める画像の座標位置を求める。
            ElemData elem = CalcImagePos(matrixElem, imageSize, mag);

            // The margin was already applied by GetMatrixElemInfo, so the result lies inside the
            // shrunk element.
            return elem;
        }
    }

    /// <summary>
    /// 操作対象の画像格子状態
    /// </summary>
    public static class CalcFitImage
    {
        /// <summary>
        /// 余白分補正した、セル内セル画像設定要素を求める。
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="marginPercent"></param>
        /// <returns></returns>
        public static ElemData CalcMarginCorrectedCell(ElemData cell, float marginPercent)
        {
            // Applies the same margin rule as GetMatrixElemInfo to a whole cell. For example, (10,
            // 20, 200x100) with 5% becomes (20, 25, 180x90).
            float leftPos = cell.LeftPos;
            float topPos = cell.TopPos;
            float width = cell.Width;
            float height = cell.Height;

            float newleftPos    = leftPos + cell.Width * (marginPercent/100.0f);
            float newtopPos     = topPos + cell.Height * (marginPercent/ 100.0f);

            float newWidth = width * (1.0f - marginPercent * 2.0f / 100.0f);
            float newHeight = height * (1.0f - marginPercent * 2.0f / 100.0f);

            return new ElemData(newleftPos, newtopPos, newWidth, newHeight);
        }

        /// <summary>
        /// cell size 及び画像サイズから、要素セル内に収める画像の座標と倍率を求める。
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="imageSize"></param>
        /// <param name="marginPercent"></param>
        /// <param name="bothMargin"></param>
        /// <returns></returns>
        public static ElemData CalcFitImageToCell(ElemData cell, Size imageSize, float marginPercent = 0.0f, bool bothMargin = false)
        {
            // Without bothMargin, marginPercent is ignored and the image is fitted to the full
            // cell.
            ElemData marginCell = cell;

            if (bothMargin)
            {
                marginCell = CalcMarginCorrectedCell(cell, marginPercent);
            }

            // 要素格子領域に入る倍率を取得
            float mag = InnerCellInfo.CalcImageMagnification(new Size(marginCell.Width, marginCell.Height), imageSize);

            // 格子要素セルに収める画像の座標位置を求める。
            ElemData imageInfo = InnerCellInfo.CalcImagePos(marginCell, imageSize, mag);

            return imageInfo;
        }
    }

    /// <summary>
    /// a class for position and size information in a matrix element.
    /// </summary>
    public class ElemData
    {
        #region parameters of Leftop position and size 

        private float _leftPos;     // left position in the matrix
        private float _topPos;      // top position in the matrix
        private float _height;      // size in the matrix
        private float _width;       // size in the matrix

        #endregion

        #region Initializer

        /// <summary>
        /// The arguments are in the order left, top, width, height, even though the fields are
        /// stored height first.
        /// </summary>
        public ElemData(float leftPos, float topPos, float width, float height)
        {
            _leftPos = leftPos;
            _topPos = topPos;
            _height = height;
            _width = width;
        }

        #endregion

        #region Property

        public float LeftPos
        {
            get { return _leftPos; }
            set { _leftPos = value; }
        }

        public float TopPos
        {
            get { return _topPos; }
            set { _topPos = value; }
        }

        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        #endregion
    }

    /// <summary>
    /// An immutable width and height pair. Scaling returns a new instance.
    /// </summary>
    public class Size
    {
        #region Private (parameters) 

        private float _height;
        private float _width;

        #endregion

        #region  Initializer 

        public Size(float width, float height)
        {
            _height = height;
            _width = width;
        }

        #endregion

        #region Property 

        public float Height
        {
            get { return _height; }
        }

        public float Width
        {
            get { return _width; }
        }

        #endregion

        #region public methods

        public Size GetMultipleSize(float mag)
        {
            return new Size(_width * mag, _height * mag);
        }

        /// <summary>
        /// True when this size fits within elem on both sides, with equality allowed and no
        /// rounding tolerance.
        /// </summary>
        public bool IsIncluded(Size elem)
        {

            if(elem.Width >= this.Width && elem.Height >= this.Height)
            {
                return true;
            }

            return false;
        }

        #endregion

    }
}
