namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The window-show command ShellExecute (shell32) takes; no engine file calls it with a
        /// value.
        /// </summary>
        public enum ShowCommands
        {
        }
    }
}
