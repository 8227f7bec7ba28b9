using System;
using System.IO;
using Midelor.Shared.Encryption;
using Midelor.Shared.Extensions;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Midelor.Shared.Users
{
    /// <summary>
    /// Defines a collection of clsUser.
    /// </summary>
    [SerializableAttribute]
    public class UserList : CollectionBase, ICloneable
    {
        bool modified;

        #region constructors

        /// <summary>
        /// Creates a new clsUser list instance.
        /// </summary>
        public UserList() { }

        /// <summary>
        /// Deep copy constructor.
        /// </summary>
        public UserList(UserList uList)
        {
            foreach(clsUser usr in uList)
                this.Add(usr.Clone());
        }

        /// <summary>
        /// Creates a new clsUsers instance from a given file.
        /// </summary>
        /// <param name="path">The path of the file to read from.</param>
        public UserList(string path)
            : this(path, null) { }

        /// <summary>
        /// Creates a new clsUsers instance from a given file.
        /// </summary>
        /// <param name="path">The path of the file to read from.</param>
        /// <param name="oldProxyInfo">Proxy information from the old UserList</param>
        public UserList(string path, ProxyInfo oldProxyInfo)
        {
            LoadUsers(path);
            // A null or unused old proxy leaves the users and the file untouched; otherwise each
            // user without a set proxy gets its own clone, and the file is saved once.
            if (oldProxyInfo.IsNotNull() && oldProxyInfo.UseProxy)
            {
                foreach (clsUser usr in List)
                {
                    if (usr.ProxyInfo.IsNotNull())
                    {
                        if (!usr.ProxyInfo.ProxyIsSet())
                        {
                            usr.ProxyInfo = oldProxyInfo.Clone();
                            usr.ProxyInfo.UseInternet = true;
                        }
                    }
                    else
                        usr.ProxyInfo = oldProxyInfo.Clone();
                }
                SaveUsers(path);
            }
        }
        #endregion
        #region properties
        /// <summary>
        /// Set only when LoadUsers finds the file, so SaveUsers() with no argument needs a list
        /// that was loaded from an existing file.
        /// </summary>
        string filename = "";
        public clsUser this[int index]
        {
            get { return (clsUser)List[index]; }
            set { List[index] = value; modified = true; }
        }

        public clsUser this[string userID]
        {
            get
            {
                int i = IndexOf(userID);
                if(i > -1)
                    return List[i] as clsUser;
                else
                    return null;
            }
            // Replaces the user with the same ID or adds the value if none exists, so the value's
            // own ID should match userID.
            set
            {
                int i = IndexOf(userID);
                if(i > -1)
                    List[i] = value;
                else
                    List.Add(value);
                modified = true;
            }
        }

        public string Filename
        {
            get { return filename; }
        }
        
        public clsUser CurrentUser
        {
            get 
            {
                //find the current user and return it
                foreach(clsUser usr in List)
                    if(usr.CurrentUser)
                        return usr;
                //we didn't find a current user
                return null;
            }
            // Clears every user flagged current, then flags the value and stores it under its ID,
            // adding it if it is new; null just leaves no current user.
            set
            {
                //remove setting for all users
                foreach(clsUser usr in List)
                    if(usr.CurrentUser)
                        usr.CurrentUser = false;
                //add a current setting for this user if it isn't null
                if(value.IsNotNull())
                {
                    value.CurrentUser = true;
                    this[value.UserID] = value;
                }
            }
        }

        public clsUser DefaultUser
        {
            get
            {
                //find the default user and return it
                foreach(clsUser usr in List)
                    if(usr.DefaultUser)
                        return usr;
                //we didn't find a default user
                return null;
            }
            // Works like CurrentUser: only one user stays flagged as default and the value is
            // added if its ID is new.
            set
            {
                //remove setting for all users
                foreach(clsUser usr in List)
                    if(usr.DefaultUser)
                        usr.DefaultUser = false;
                //add a setting for this user if it isn't null
                if(value.IsNotNull())
                {
                    value.DefaultUser = true;
                    this[value.UserID] = value;
                }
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
        #endregion

        #region methods
        #region i/o
        /// <summary>
        /// Reads a user file and loads it into this instance of the interface
        /// </summary>
        /// <param name="FileName">The location and filename of the file.</param>
        public void LoadUsers(string FileName)
        {
            try
            {
                if(!File.Exists(FileName))
                    return;
                filename = FileName;
                //open the file and load it's decrypted contents
                FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                byte[] x = new byte[fs.Length];
                fs.Read(x, 0, x.Length);
                fs.Close();
                fs.Dispose();
                string s = Encryption.Encryption.Decrypt(new Data(x), "USER_FILE_PASSPHRASE");
                LoadUsersFromXML(s);
            }
            catch(Exception ex)
            {
                // Any read, decrypt or parse failure shows the error and clears the list; filename
                // is already set by then.
                FormTools.ShowError(ex);
                List.Clear();
            }
        }

        public void LoadUsersFromXML(string xmlString)
        {
            //convert contents to an XmlDocument representation
            XmlDocument xmlUsers = new XmlDocument();
            xmlUsers.LoadXml(xmlString);
            //add all the users to the List
            clsUser usr;
            // Users are added without a duplicate check, and the modified flag is not set.
            foreach(XmlNode node in xmlUsers.DocumentElement.ChildNodes)
            {
                usr = new clsUser(node);
                List.Add(usr);//added to list
            }
        }

        /// <summary>
        /// Saves an instance of clsUsers to it's original file location.
        /// </summary>
        public void SaveUsers()
        {
            SaveUsers(filename);
        }

        
        /// <summary>
        /// Saves a given user list to a file encrypted
        /// </summary>
        /// <param name="FileName">The file to save the user list as.</param>
        public void SaveBannedUsers(string FileName, string email = "dont")
        {
            try
            {
                //convert the users to an XML string
                string OriginalString = "<users>";
                foreach(clsUser usr in List)
                {
                    // The default "dont" means no user is banned; otherwise every user whose email
                    // matches is flagged before it is written.
                    if (email != "dont" && usr.ContactInfo.EmailAddress == email)
                        usr.IsUserBanned = true;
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
                // Clears only the list's own flag; users that report themselves changed still make
                // Modified true.
                modified = false;
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Failure saving user file " + FileName);
                Logging.Log("Failure saving user file " + FileName);
                System.Diagnostics.Trace.WriteLine(ex.Message);
                Logging.Log(ex.Message);
            }
        }
        /// <summary>
        /// Saves a given user list to a file encrypted
        /// </summary>
        /// <param name="FileName">The file to save the user list as.</param>
        public void SaveUsers(string FileName)
        {
            try
            {
                //convert the users to an XML string
                string OriginalString = "<users>";
                foreach(clsUser usr in List)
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
                modified = false;
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Failure saving user file " + FileName);
                Logging.Log("Failure saving user file " + FileName);
                System.Diagnostics.Trace.WriteLine(ex.Message);
                Logging.Log(ex.Message);
            }
        }
        #endregion
        object System.ICloneable.Clone()
        {
            return new UserList(this);
        }

        /// <summary>
        /// Deep copies this instance of the collection.
        /// </summary>
        public UserList Clone()
        {
            return new UserList(this);
        }

        public int Add(clsUser value)
        {
            int index = List.Add(value);
            modified = true;
            return index;
        }

        /// <summary>
        /// Unlike IndexOf(string), this finds the object through List.IndexOf, so a different
        /// object with the same ID may not be found.
        /// </summary>
        public int IndexOf(clsUser value)
        {
            return List.IndexOf(value);
        }

        public int IndexOf(string userID)
        {
            for (int i = 0; i < List.Count; i++)
            {
                if ((List[i] as clsUser).UserID == userID)
                    return i;
            }
            return -1;
        }

        public void Insert(int index, clsUser value)
        {
            List.Insert(index, value);
            modified = true;
        }

        public void Remove(clsUser value)
        {
            List.Remove(value);
            modified = true;
        }

        public void Remove(string userID)
        {
            clsUser usr = this[userID];
            if(usr.IsNotNull())
                Remove(usr);
        }

        public bool Contains(clsUser value)
        {
            return List.Contains(value);
        }

        public bool Contains(string userID)
        {
            return IndexOf(userID) > -1;
        }

        /// <summary>
        /// Verifies each value inserted into the collection is a valid <code>clsUser</code> instance.
        /// </summary>
        /// <param name="value"></param>
        protected override void OnValidate(object value)
        {
            if (!(value is clsUser))
            {
                throw new ArgumentException("value must be of type clsUser.", "value");
            }
        }
        #endregion
    }
}
