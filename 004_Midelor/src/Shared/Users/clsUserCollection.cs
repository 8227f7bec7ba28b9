/*
 * Holds user records that are loaded from and saved to an encrypted XML file, and tracks which
 * user is the default and which is current. LoadUsers decrypts the file, builds one user from each
 * child of the root element and restores the default from the users' own flags, while SaveUsers
 * wraps each user's XML in a users root, encrypts it and overwrites the file. The default and
 * current positions are stored as indices kept in step with per-user flags, and Remove shifts them
 * when an earlier entry goes. Users are matched by UserID throughout, not by reference.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using Midelor.Shared.Encryption;

namespace Midelor.Shared.Users
{
    [Serializable]
    public class clsUserCollection : CollectionBase
    {
        /// <summary>
        /// Set only by Remove; Modified also reports true when any single user reports a change.
        /// </summary>
        bool modified;
        /// <summary>
        /// -1 means no default; any other value is a position in List, so it must move whenever
        /// entries before it are removed.
        /// </summary>
        int idxDefault = -1;
        int idxCurrent = -1;

        public clsUserCollection()
        {
        }

        public clsUserCollection(string path)
        {
            LoadUsers(path);
        }

        /// <summary>
        /// Only when the old setting uses a proxy, users whose proxy is missing get a copy of it,
        /// and users whose proxy exists but is not set get a copy with UseInternet turned on; the
        /// result is then written back to the same file.
        /// </summary>
        public clsUserCollection(string path, ProxyInfo oldpi)
        {
            LoadUsers(path);
            if(oldpi.UseProxy)
            {
                foreach(clsUser usr in List)
                {
                    if(Util.IsNotNull(usr.ProxyInfo))
                    {
                        if(!usr.ProxyInfo.ProxyIsSet())
                        {
                            usr.ProxyInfo = new ProxyInfo(oldpi);
                            usr.ProxyInfo.UseInternet = true;
                        }
                    }
                    else
                        usr.ProxyInfo = new ProxyInfo(oldpi);
                }
                SaveUsers(path);
            }
        }

        public int DefaultIndex
        {
            get { return idxDefault; }
            set
            {
                // Clears the flag on the previous default before moving the index, so at most one
                // user carries it; any value of 0 or more must be a valid position in List.
                if(idxDefault >= 0)
                    ((clsUser)List[idxDefault]).DefaultUser = false;
                idxDefault = value;
                if(idxDefault >= 0)
                    ((clsUser)List[idxDefault]).DefaultUser = true;
            }
        }

        private int CurrentIndex
        {
            get { return idxCurrent; }
            set
            {
                // Clears the flag on every user rather than only the previous one, then marks the
                // new index; -1 leaves no current user.
                foreach(object o in List)
                    ((clsUser)o).CurrentUser = false;
                idxCurrent = value;
                if(idxCurrent >= 0)
                    ((clsUser)List[idxCurrent]).CurrentUser = true;
            }
        }

        public bool Modified
        {
            get // show a Modified flag  
            {
                if(modified)   // if the flag has been explicitly set
                    return true;
                //now check if any user has been set as changed
                foreach(object o in List)
                    if(((clsUser)o).Modified)
                        return true;
                return false;
            }
        }

        //set a specified user as default
        public bool SetDefault(clsUser Usr)
        {
            int i = IndexOf(Usr);
            if(i > -1)
            {
                DefaultIndex = i;
                return true;
            }
            else
                return false;
        }

        //set a specified user as current
        public bool SetCurrent(clsUser Usr)
        {
            int i = IndexOf(Usr);
            if(i > -1)
            {
                CurrentIndex = i;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Compares by UserID, so a different object with the same ID counts as the same user; null
        /// returns -1.
        /// </summary>
        private int IndexOf(clsUser userToFind)
        {
            if(userToFind != null)
            {
                for(int i = 0; i < List.Count; i++)
                {
                    if(((clsUser)List[i]).UserID == userToFind.UserID)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        //return the current user
        public clsUser CurrentUser
        {
            get
            {
                // Checks the bounds so that an index pointing past the end is never used.
                if(CurrentIndex >= 0 && List.Count > CurrentIndex)
                    return (clsUser)List[CurrentIndex];
                return null;
            }
        }

        //return the default user
        public clsUser DefaultUser
        {
            get
            {
                if(DefaultIndex >= 0 && List.Count > DefaultIndex)
                    return (clsUser)List[DefaultIndex];
                return null;
            }
        }

        public bool Add(clsUser Usr)
        {
            // Duplicates are judged by UserID, so a second user with an existing ID is rejected
            // and nothing changes.
            if(Exists(Usr))//this user already exists
                return false;
            List.Add(Usr);//add new user
            return true;
        }

        public bool Exists(clsUser Usr)
        {
            return Exists(Usr.UserID);
        }

        public bool Exists(string UserID)
        {
            foreach(object o in List)
            {
                if(((clsUser)o).UserID == UserID)//if user already exists
                    return true;
            }
            return false;
        }

        public void Remove(int index)
        {
            if(index < Count && index >= 0)
            {
                List.RemoveAt(index);
                // Keeps the stored indices pointing at the same users: with the default at 3,
                // removing 1 moves it to 2, while removing 3 clears it to -1.
                if(idxDefault == index)
                    idxDefault = -1;
                else if(idxDefault > index)
                    idxDefault--;
                if(idxCurrent == index)
                    idxCurrent = -1;
                else if(idxCurrent > index)
                    idxCurrent--;
                modified = true;
            }
        }

        public clsUser Item(int Index)
        {
            return (clsUser)List[Index];
        }
        public void LoadUsers(string FileName)
        {
            try
            {
                // Indices are reset before the existence check, so a missing file leaves any users
                // already in List but no default or current; loaded users are appended to what
                // List already holds.
                idxDefault = -1;
                idxCurrent = -1;
                if(!File.Exists(FileName))
                    return;
                FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                byte[] x = new byte[fs.Length];
                fs.Read(x, 0, x.Length);
                fs.Close();
                fs.Dispose();
                string s = Encryption.Encryption.Decrypt(new Data(x), "USER_FILE_PASSPHRASE");
                XmlDocument xmlUsers = new XmlDocument();
                xmlUsers.LoadXml(s);
                clsUser usr;
                foreach(XmlNode node in xmlUsers.DocumentElement.ChildNodes)
                {
                    usr = new clsUser(node);
                    List.Add(usr);//added to list
                    // If several users in the file are flagged as default, each later one takes
                    // the flag from the earlier, so the last one wins; the current user is never
                    // restored from the file.
                    if(usr.DefaultUser)
                        DefaultIndex = IndexOf(usr);
                }
            }
            catch(Exception ex)
            {
                // Any failure while reading, decrypting or parsing shows the error and empties the
                // whole collection, so partial loads are not kept.
                FormTools.ShowError(ex);
                idxDefault = -1;
                idxCurrent = -1;
                List.Clear();
            }
        }

        /// <summary>
        /// Users are written in List order, and the default survives a reload only through each
        /// user's own DefaultUser flag.
        /// </summary>
        public void SaveUsers(string FileName)
        {
            try
            {
                //convert the users to an XML string
                string OriginalString = "<users>";
                foreach(clsUser usr in this.List)
                {
                    OriginalString += usr.ToXML();
                }
                OriginalString += "</users>";
                //encript the XML string
                Data d = Encryption.Encryption.Encrypt(OriginalString, "USER_FILE_PASSPHRASE");
                //save encryted string
                FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                fs.Write(d.Bytes, 0, d.Bytes.Length);
                fs.Close();
                fs.Dispose();
            }
            catch(Exception ex)
            {
                // Failures are traced and logged but not rethrown, so callers get no sign that the
                // save did not happen.
                System.Diagnostics.Trace.WriteLine("Failure saving user file " + FileName);
                Logging.Log("Failure saving user file " + FileName);
                System.Diagnostics.Trace.WriteLine(ex.Message);
                Logging.Log(ex.Message);
            }
        }
    }
}
