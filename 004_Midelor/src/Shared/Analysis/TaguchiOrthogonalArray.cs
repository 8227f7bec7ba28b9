/*
 * Supplies fixed two-level Taguchi designs as grids of levels 1 and 2, with rows as experiments
 * and columns as factors. Because the constructor is private, instances come only from L4 and L8,
 * and each read of those properties builds a fresh instance with its own array, so callers never
 * share one.
 */
namespace Midelor.Shared.Analysis
{
    // Taguchi Orthogonal Arrays
    public class TaguchiOrthogonalArray
    {
        private int[,] orthArr;

        /// <summary>
        /// Both indices are 0-based: Exp selects the row and Factor selects the column.
        /// </summary>
        public int this[int Exp, int Factor]
        {
            get
            {
                return orthArr[Exp, Factor];
            }
        }

        public int Experiments
        {
            get
            {
                return orthArr.GetLength(0);
            }
        }

        public int Factors
        {
            get
            {
                return orthArr.GetLength(1);
            }
        }

        private TaguchiOrthogonalArray()
        {
        }

        #region Orthogonal Arrays

        /// <summary>
        /// 4 experiments by 3 factors; each column holds both levels twice, and any two columns
        /// contain each pair of levels exactly once.
        /// </summary>
        public static TaguchiOrthogonalArray L4
        {
            get
            {
                TaguchiOrthogonalArray orthArr = new TaguchiOrthogonalArray();
                orthArr.orthArr = new int[,]{
                    {1, 1, 1},
                    {1, 2, 2},
                    {2, 1, 2},
                    {2, 2, 1}};
                return orthArr;
            }
        }

        /// <summary>
        /// 8 experiments by 7 factors; every column holds each level four times, so both levels are
        /// tested equally often for every factor.
        /// </summary>
        public static TaguchiOrthogonalArray L8
        {
            get
            {
                TaguchiOrthogonalArray orthArr = new TaguchiOrthogonalArray();
                orthArr.orthArr = new int[,]{
                    {1, 1, 1, 1, 1, 1, 1},
                    {1, 1, 1, 2, 2, 2, 2},
                    {1, 2, 2, 1, 1, 2, 2},
                    {1, 2, 2, 2, 2, 1, 1},
                    {2, 1, 2, 1, 2, 1, 2},
                    {2, 1, 2, 2, 1, 2, 1},
                    {2, 2, 1, 1, 2, 2, 1},
                    {2, 2, 1, 2, 1, 1, 2}};
                return orthArr;
            }
        }

        #endregion
    }
}
