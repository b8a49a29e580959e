/*
 * Checks the parsing and layout helpers: reading the size and margin texts, cutting a cell into a
 * grid of slots, and fitting an image into a cell. AssertFitted is the shared geometry check, and
 * JobTests also applies it to the pictures placed on the sheet.
 */
using InsetImageToCell;
using Xunit;

namespace InsertImageToCell.Tests
{
    public class FittingTests
    {
        /// <summary>
        /// Asserts that a picture lies inside its slot, keeps the image's aspect ratio, fills the
        /// slot in one direction and is centred in the other.
        /// </summary>
        internal static void AssertFitted(double left, double top, double width, double height,
            double slotLeft, double slotTop, double slotWidth, double slotHeight, double imageRatio)
        {
            const double tolerance = 0.02;
            Assert.Equal(imageRatio, width / height, 2);
            Assert.InRange(left, slotLeft - tolerance, slotLeft + slotWidth - width + tolerance);
            Assert.InRange(top, slotTop - tolerance, slotTop + slotHeight - height + tolerance);
            // A 400×100 image in a 100×60 slot takes this branch: it becomes 100×25, so its top
            // must be 17.5 to put its middle at 30.
            if (System.Math.Abs(width - slotWidth) < tolerance)
            {
                Assert.Equal(slotTop + slotHeight / 2, top + height / 2, 1);
            }
            else
            {
                Assert.Equal(slotHeight, height, 1);
                Assert.Equal(slotLeft + slotWidth / 2, left + width / 2, 1);
            }
        }

        [Theory]
        [InlineData("3x4", true, 3, 4)]
        [InlineData("12x3", true, 12, 3)]
        [InlineData("5", true, 5, 0)]
        [InlineData("12", true, 12, 0)]
        [InlineData("123", false, 0, 0)]
        [InlineData("abc", false, 0, 0)]
        [InlineData(null, false, 0, 0)]
        public void CheckSize_HVNum_ReadsNxMOrOneOrTwoDigits(string text, bool ok, int first, int second)
        {
            // One or two digits alone give that number with 0 as the second count; three digits,
            // other text or null give (false, 0, 0).
            var result = InsertImageUtility.CheckSize_HVNum(text);

            Assert.Equal(System.Tuple.Create(ok, first, second), result);
        }

        [Theory]
        [InlineData("1.5", true, 1.5f)]
        [InlineData("1.5x", false, 0f)]
        [InlineData("abc", false, 0f)]
        [InlineData(null, false, 0f)]
        public void CheckFloatingPointNumber_TakesOnlyAWholeNumber(string text, bool ok, float number)
        {
            Assert.Equal(System.Tuple.Create(ok, number), InsertImageUtility.CheckFloatingPointNumber(text));
        }

        [Fact]
        public void GetMatrixElemInfo_SplitsWidthByTheFirstCountAndShrinksByTheMarginOnEachSide()
        {
            var cell = new ElemData(10, 20, 100, 60);

            var withMargin = new InnerCellInfo(cell, 4, 3, 10, true).GetMatrixElemInfo(1, 2);
            var plain = new InnerCellInfo(cell, 4, 3, 10, false).GetMatrixElemInfo(3, 0);

            // With 4 columns and 3 rows in the 100×60 cell, each slot is 25×20. Slot (1, 2) starts
            // at 10 + 25 = 35 and 20 + 2·20 = 60. A 10% margin of 2.5 and 2 points on each side
            // then gives 37.5, 62, 20, 16, so the first index picks the column.
            Assert.Equal(new[] { 37.5f, 62f, 20f, 16f }, Values(withMargin));
            Assert.Equal(new[] { 85f, 20f, 25f, 20f }, Values(plain));
        }

        [Fact]
        public void GetMatrixElemInfo_TakesSlotZeroPastTheLastSlotAndCountsBelowOneAsOne()
        {
            var cell = new ElemData(10, 20, 100, 60);

            var pastLast = new InnerCellInfo(cell, 4, 3, 0, false).GetMatrixElemInfo(4, 3);
            var noCounts = new InnerCellInfo(cell, 0, -1, 0, false).GetMatrixElemInfo(0, 0);

            // Index (4, 3) is one past the last column and row and falls back to slot 0. Counts of
            // 0 and -1 give a single slot, the whole cell.
            Assert.Equal(new[] { 10f, 20f, 25f, 20f }, Values(pastLast));
            Assert.Equal(new[] { 10f, 20f, 100f, 60f }, Values(noCounts));
        }

        [Theory]
        [InlineData(400, 100, 0, false)]
        [InlineData(50, 300, 10, true)]
        [InlineData(10, 5, 10, false)]
        public void CalcFitImageToCell_FitsTooWideTooTallAndSmallImagesInsideTheMargin(int width, int height, float margin, bool bothMargin)
        {
            var image = CalcFitImage.CalcFitImageToCell(new ElemData(0, 0, 100, 60), new Size(width, height), margin, bothMargin);

            // The cell is 100 wide, so m percent is m points across and 0.6·m points of the
            // 60-point height. Without both-side margin, the expected slot is the whole cell even
            // when a margin is given.
            float m = bothMargin ? margin : 0;
            AssertFitted(image.LeftPos, image.TopPos, image.Width, image.Height,
                m, 0.6 * m, 100 - 2 * m, 60 - 1.2 * m, (double)width / height);
        }

        private static float[] Values(ElemData elem)
        {
            return new[] { elem.LeftPos, elem.TopPos, elem.Width, elem.Height };
        }
    }
}
