using System.Windows.Forms;
using CommonCtrl;
using Common;
namespace Steps
{
    public partial class ExternalAdapterWnd :FormEx
    {
        

    }
}
