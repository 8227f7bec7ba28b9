/*
 * Product market identifiers, each tagged with an InvariantName string. Texrope and the members
 * after it take implicit values 2 through 7 in order.
 */
using System;

namespace Midelor.Shared
{
    [Serializable]
    public enum ProductMarkets : int
    {
        [InvariantName("North America")]
        NorthAmerica = 0,
        [InvariantName("European")]
        Europe = 1,
        [InvariantName("TexRope")]
        Texrope,
        [InvariantName("POWERGrip")]
        POWERGrip,
        [InvariantName("POWERGrip GT2")]
        POWERGrip_GT2,
        [InvariantName("POWERGrip HTD")]
        POWERGrip_HTD,
        [InvariantName("Industrial")]
        Industrial,
        [InvariantName("DYNAMIC")]
        DYNAMIC
    }
}
