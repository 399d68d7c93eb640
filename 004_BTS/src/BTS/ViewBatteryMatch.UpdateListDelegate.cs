/*
 * Declares a private, parameterless, void delegate type named UpdateListDelegate, nested inside
 * the ViewBatteryMatch form.
 */
using System.Windows.Forms;
using CommonCtrl;
using BTSDALib;
using Common;
using Common.Resource;
using System.Runtime.CompilerServices;

namespace BTS
{
    public partial class ViewBatteryMatch : Form
    {
        delegate void UpdateListDelegate();
    }
}
