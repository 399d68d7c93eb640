/*
 * Holds a serializable user group with a name, a 64-slot permission byte array and an admin flag.
 * Clone goes through the copy constructor, so a clone gets its own permission bytes.
 */
using System;

namespace BTS
{
    [Serializable()]
    public class UserGroupInfo
    {
        #region 成员变量
        public const int POPEDOM_LEN = 64;
        private string groupName = "";
        private byte[] pepodomCode = new byte[64];//每个索引对应一个权限
        private bool isAdmin = false;
        #endregion
        #region 属性
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
        public byte[] PepodomCode
        {
            get { return pepodomCode; }
            // Stores the caller's array as given, with no copy and no length check, so later edits
            // to that array show up here.
            set { pepodomCode = value; }
        }
        public bool IsAdmin
        {
            get { return isAdmin; }
            set { isAdmin = value; }
        }
        #endregion

        #region 构造
        public UserGroupInfo()
        {

        }
        public UserGroupInfo(UserGroupInfo item)
        {
            this.GroupName = item.GroupName;
            // Cloning the array keeps permission edits on one object out of the other; a null
            // array stays null.
            this.pepodomCode = item.PepodomCode == null ? null : (byte[])item.PepodomCode.Clone();
            this.isAdmin = item.IsAdmin;
        }
        public UserGroupInfo Clone()
        {
            return new UserGroupInfo(this);
        }
        #endregion
    }
}
