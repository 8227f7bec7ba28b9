using System;

namespace Midelor.Shared
{
    [Serializable]
    public enum ProductMarkets : int
    {
        /// <summary>
        /// InvariantName gives the fixed display text; Texrope follows as 2.
        /// </summary>
        [InvariantName("North America")]
        NorthAmerica = 0,
        [InvariantName("European")]
        Europe = 1,
        [InvariantName("TexRope")]
        Texrope
    }
}
