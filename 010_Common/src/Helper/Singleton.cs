using System;

namespace Common.Helper
{
    /// <summary>
    /// The one instance of T the process shares, made on first use (by T's parameterless
    /// constructor, public or not).
    /// </summary>
    public static class Singleton<T> where T : class
    {
        private static readonly Lazy<T> _ins = new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true));

        public static T Ins
        {
            get { return _ins.Value; }
        }
    }
}
