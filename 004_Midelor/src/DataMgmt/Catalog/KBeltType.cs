/*
 * Belt family filter matched against the KBeltType column of K constant rows.
 */
using System;

namespace Midelor.DataMgmt.Catalog
{
    public enum KBeltType
    {
        All = 0,
        Sync,
        Single,
        Powerband,
        JoinedBelt
    }
}
