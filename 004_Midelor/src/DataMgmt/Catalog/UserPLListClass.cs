/*
 * Decides whether a user may use a given product line and market. Records are read from rows with
 * UserName, UserPL and UserPM columns, and the collection grants access when any record matches or
 * when it holds no records at all.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.Common;
using Midelor.Shared.Extensions;

namespace Midelor.DataMgmt.Catalog
{
    [Serializable()]
    public class UserPLListRec
    {
        public string userName;
        public string userPL;
        public string userPM;

        public static UserPLListRec FromDataReader(DbDataReader rdr)
        {
            UserPLListRec retval = new UserPLListRec();

            retval.userName = rdr.Field<string>("UserName");
            retval.userPL = rdr.Field<string>("UserPL");
            retval.userPM = rdr.Field<string>("UserPM");

            return retval;

        }
    }

    internal class UserPLListCollection : CollectionBase
    {
        private List<UserPLListRec> myUserPLList = new List<UserPLListRec>();

        /// <summary>
        /// User names are compared case-insensitively, while product line and market must match
        /// exactly.
        /// </summary>
        public Boolean IsUserAllowedPL(String user, String PL, String PM)
        {
            if (myUserPLList.Count == 0)
            {
                return true;
            }
            foreach (UserPLListRec tmpItem in myUserPLList)
            {
                if (tmpItem.userName.ToUpper() == user.ToUpper() && tmpItem.userPL == PL && tmpItem.userPM == PM)
                {
                    return true;
                }
            }
            return false;
        }

        public void Add(UserPLListRec value) { myUserPLList.Add(value); }
    }
}
