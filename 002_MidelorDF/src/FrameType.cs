/*
 * Holds one frame's data: a Load built from a power value and its units, a plain RPM number, shaft
 * diameter and length in one shared length unit, and a frame size string. The fields are set only
 * by the constructor and exposed through getters.
 */
using Midelor.Shared.Units;

namespace Midelor.DF
{
    public class FrameType
    {
        Load m_Load;
        double m_DblRPM;
        Length m_dShaftDia;
        Length m_dShaftLen;
        string m_sFrameSize;

        /// <summary>
        /// Both shaft dimensions are wrapped with the same lenUnits, so a caller cannot give the
        /// diameter and the length in different units.
        /// </summary>
        public FrameType(double powerValue, double rpm, double shaftDia, double shaftLen, string frameSize, LoadUnitType powerUnits, LengthUnitType lenUnits)
        {
            m_Load = new Load(powerValue, powerUnits);
            m_DblRPM = rpm;
            m_dShaftDia = new Length(shaftDia, lenUnits);
            m_dShaftLen = new Length(shaftLen, lenUnits);
            m_sFrameSize = frameSize;
        }

        public Load Load
        {
            get { return m_Load; }
        }

        public double RPM
        {
            get { return m_DblRPM; }
        }

        public Length ShaftDia
        {
            get { return m_dShaftDia; }
        }

        public Length ShaftLen
        {
            get { return m_dShaftLen; }
        }

        public string FrameSize
        {
            get { return m_sFrameSize; }
        }

    }
}
