/*
 * Holds one compile-time string constant identifying the build, with no other state or behavior.
 */
namespace Network
{
    /// <summary>
    /// With no access modifier the class is internal, so its constant stays out of the assembly's
    /// public API.
    /// </summary>
    class AutoVersion
    {
        #region 编译用的时间戳
        /// <summary>
        /// 编译用的时间戳  --  由于各种原因（项目之间是有互相引用关系的，如果之前的项目一直是编译失败的状态，那么再编译其他项目时，牵连的项目会编译失败），
        /// 需要在每次编译前都对该时间戳做修改
        /// 格式：年.月.日
        /// </summary>
        public const string BUILD_DATA = "2021.07.02";
        #endregion
    }
}
