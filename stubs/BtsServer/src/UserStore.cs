// Stands in for the BtsServer service: its users and user groups (the authority the client reads
// with GetPopedom and changes with SetPopedom). A group has a name, an administrator flag and its
// rights code (a bit per right, as the client sends it); a user has a name, a password, a group
// and a remark. Kept in memory for the life of the server, which starts with one administrator.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BtsServer
{
    public class UserStore
    {
        /// <summary>
        /// The answers to a log-in, as the client reads them (BTS.UserManager.UsePassWordState).
        /// </summary>
        public enum LoginResult : uint
        {
            OK = 0,
            IncorrectPassWord = 1,
            UnconfigeUser = 2,
            UndefinedPopedom = 3,
        }

        public class Group
        {
            public string Name;
            public bool IsAdmin;
            public byte[] Popedom = new byte[64];
        }

        public class User
        {
            public string Name;
            public string Pwd;
            public string Group;
            public string Mark = "";
        }

        private readonly List<Group> _groups = new List<Group>();
        private readonly List<User> _users = new List<User>();

        public UserStore(string adminUser, string adminPwd)
        {
            _groups.Add(new Group { Name = adminUser, IsAdmin = true });
            _users.Add(new User { Name = adminUser, Pwd = adminPwd, Group = adminUser });
        }

        public List<Group> Groups
        {
            get { return _groups; }
        }

        public List<User> Users
        {
            get { return _users; }
        }

        public Group FindGroup(string name)
        {
            return _groups.FirstOrDefault(g => g.Name == name);
        }

        public User FindUser(string name)
        {
            return _users.FirstOrDefault(u => u.Name == name);
        }

        /// <summary>
        /// Checks a log-in: the user must exist, the password match, and the user's group exist with
        /// some right (an administrator group has them all).
        /// </summary>
        public LoginResult Login(string name, string pwd, out User user, out Group group)
        {
            group = null;
            user = FindUser(name);
            if (user == null)
            {
                return LoginResult.UnconfigeUser;
            }
            if (user.Pwd != pwd)
            {
                return LoginResult.IncorrectPassWord;
            }
            group = FindGroup(user.Group);
            if (group == null || (!group.IsAdmin && group.Popedom.All(b => b == 0)))
            {
                return LoginResult.UndefinedPopedom;
            }
            return LoginResult.OK;
        }

        /// <summary>
        /// Adds (0), deletes (1) or changes (2) a group; false when the group is not there to delete
        /// or change, or already there to add, or still has users when deleted.
        /// </summary>
        public bool SetGroup(byte op, string name, bool isAdmin, byte[] popedom)
        {
            Group g = FindGroup(name);
            switch (op)
            {
                case 0:
                    if (g != null || string.IsNullOrEmpty(name)) return false;
                    _groups.Add(new Group { Name = name, IsAdmin = isAdmin, Popedom = popedom ?? new byte[0] });
                    return true;
                case 1:
                    if (g == null || _users.Any(u => u.Group == name)) return false;
                    _groups.Remove(g);
                    return true;
                case 2:
                    if (g == null) return false;
                    g.IsAdmin = isAdmin;
                    g.Popedom = popedom ?? new byte[0];
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Adds (0), deletes (1) or changes (2) a user, or changes only the password (3); a user
        /// added or changed must name a group that exists.
        /// </summary>
        public bool SetUser(byte op, string name, string pwd, string group, string mark)
        {
            User u = FindUser(name);
            switch (op)
            {
                case 0:
                    if (u != null || string.IsNullOrEmpty(name) || FindGroup(group) == null) return false;
                    _users.Add(new User { Name = name, Pwd = pwd, Group = group, Mark = mark });
                    return true;
                case 1:
                    if (u == null) return false;
                    _users.Remove(u);
                    return true;
                case 2:
                    if (u == null || FindGroup(group) == null) return false;
                    u.Pwd = pwd;
                    u.Group = group;
                    u.Mark = mark;
                    return true;
                case 3:
                    if (u == null) return false;
                    u.Pwd = pwd;
                    return true;
                default:
                    return false;
            }
        }
    }
}
