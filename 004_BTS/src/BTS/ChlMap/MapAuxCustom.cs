using Common.Resource;

namespace BTS.ChlMap
{
    /// <summary>
    /// The map's custom layout of the aux channels: how many go on each row (ChlMapView's
    /// Custom - Aux menu). It is MapMainCustom with the label counting per row.
    /// </summary>
    public class MapAuxCustom : MapMainCustom
    {
        public MapAuxCustom()
        {
            this.Name = "MapAuxCustom";
            this.Controls["lblChlCount"].Text = Resource.chlCountEachRow;
        }
    }
}
