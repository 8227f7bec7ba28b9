/*
 * Plain holder of Length fields, handed to DiameterConverter through Diameter.ConvertTo and
 * Diameter.PDInInches.
 */
namespace Midelor.Shared.Units
{
	public class DiameterConversionConstants
	{
		public Length Std_DDOD;
        public Length Std_DDPD;
		public Length Synch_PDOD;
		public Length BeltPitch;
		public Length A_PD_Adj; //relatively useless old system
		public Length A_OD_Adj;
        public Length Adj_At;
        public Length Abs_Std_DDOD;
        public Length Abs_Std_DDPD;
    }
}
