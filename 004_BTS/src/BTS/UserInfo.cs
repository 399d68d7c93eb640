/*
 * Holds a serializable user record of user name, password and group name, all starting as empty
 * strings; Clone builds a field-by-field copy through the copy constructor.
 */
using System;

namespace BTS
{
    //增加组管理，同一分组的权限一样
    [Serializable()]
    public class UserInfo
    {
        #region 成员变量
        private string userName = "";
        private string pwd = "";
        private string groupName = "";
        #endregion
        #region 属性
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        public string Pwd
        {
            get { return pwd; }
            set { pwd = value; }
        }

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
       
        #endregion
        #region 构造
        public UserInfo()
        {

        }
        /// <summary>
        /// Copying the string references is enough because strings are immutable; item must not be
        /// null, or reading its first property throws NullReferenceException.
        /// </summary>
        public UserInfo(UserInfo item)
        {
            this.UserName = item.UserName;
            this.Pwd = item.Pwd;
            this.GroupName = item.GroupName;
        }
        public UserInfo Clone()
        {
            return new UserInfo(this);
        }
        #endregion
    }
}
