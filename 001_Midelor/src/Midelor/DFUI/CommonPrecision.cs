/*
 * Renders any value whose type converter can produce a double as a number with a fixed count of
 * decimals, optionally without thousands grouping; null and non-numeric values use the base
 * display. Precision can be changed after construction, the grouping choice cannot.
 */
using SourceGrid2.Cells;
using System.ComponentModel;

namespace Midelor.DFUI
{
    internal class CommonPrecision : SourceGrid2.DataModels.DataModelBase
    {
        private int precision;
        /// <summary>
        /// When true, the "0" pattern is used instead of "#,##0", so no group separators appear.
        /// </summary>
        private bool bno1000s;

        public int Precision
        {
            get
            {
                return this.precision;
            }
            set
            {
                this.precision = value;
            }
        }

        public CommonPrecision(System.Type p_Type, int Digits) : base(p_Type)
        {
            this.precision = Digits;
            this.bno1000s = false;
        }

        public CommonPrecision(System.Type p_Type, int Digits, bool no1000s) : base(p_Type)
        {
            this.precision = Digits;
            this.bno1000s = no1000s;
        }

        public override string ValueToDisplayString(object p_Value)
        {
            if (p_Value == null)
                return base.ValueToDisplayString(p_Value);
            TypeConverter converter = TypeDescriptor.GetConverter((object)p_Value);
            if (converter.CanConvertTo(typeof(double)))
            {
                // With precision 2 the pattern becomes "#,##0.00", so 1234.5 shows as 1,234.50 in
                // the current culture. Precision 0 drops the decimal point.
                string str = new string('0', this.precision);
                double num = (double)converter.ConvertTo((object)p_Value, typeof(double));
                if (this.bno1000s)
                    return num.ToString("0" + (this.precision > 0 ? "." + str : ""));
                return num.ToString("#,##0" + (this.precision > 0 ? "." + str : ""));
            }
            return base.ValueToDisplayString(p_Value);
        }
    }
}
