/*
 * Declares a command callback whose one command kind is a status-flash mouse-down.
 */
using System;

namespace BTS.ChlView
{
    public delegate void FormationCmd(FormationCmdTypes cmdType, object sender, EventArgs e);
    public enum FormationCmdTypes
    {
        MouseButtonDownOnStatusFlash
    }
}
