namespace AutoLine
{
    public partial class AutoLine
    {
        public partial class MesAnalyAndPostBase
        {
            /// <summary>
            /// mes must have parameter ControlSystemID: the layer number, two digits (fixture 3 is
            /// "03"), as the MES request of AutoLine.PostCapTestAgBg fills it outside the Cap modes.
            /// </summary>
            protected bool AddAttributes_MesControlSystemID()
            {
                string strControlSystemID = string.Format("{0:00}", fix.FixtureID);
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.ControlSystemID), strControlSystemID))
                {
                    return false;
                }
                return true;
            }
        }
    }
}
