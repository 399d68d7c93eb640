namespace CommonCtrl
{
    /// <summary>
    /// 自制标签: NWControl's skinned label under the name the forms use.
    /// </summary>
    public class NwLabel : NWControl.NwLabel
    {
    }
}
