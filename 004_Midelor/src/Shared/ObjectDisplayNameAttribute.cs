/*
 * Declares an attribute with no members, usable only as a marker.
 */
using System;

namespace Midelor.Shared
{
    public class ObjectDisplayNameAttribute : Attribute
    {
    	public ObjectDisplayNameAttribute()
        {
        }
    }
}
