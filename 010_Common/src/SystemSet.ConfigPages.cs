namespace Common
{
    public partial class SystemSet
    {
        /// <summary>
        /// The text a part of the custom data file name is listed by: its resource string in the
        /// current language, else its name.
        /// </summary>
        public static string Text(CustomFileNameType t)
        {
            string name = t.ToString();
            string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
            return string.IsNullOrEmpty(text) ? name : text;
        }

        /// <summary>
        /// Puts the channel state colours back to their defaults, every state shown.
        /// </summary>
        public void Def_chlColor()
        {
            ChlColor chlColor = new ChlColor();
            foreach (ChlColor.type t in ChlColor.DefaultType)
            {
                chlColor.DicChlColor[t] = new ChlColor.ChlColorItem(t, chlColor.GetColor(t, false), chlColor.GetColor(t, true), true);
            }
            ChlColorInfo = chlColor;
        }

        /// <summary>
        /// Drops the step type colours users chose, so every step type shows its default colours.
        /// </summary>
        public void Def_StepColor()
        {
            DicStepColor.Clear();
            DicStepBlackColor.Clear();
        }
    }
}
