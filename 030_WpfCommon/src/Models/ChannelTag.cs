namespace WpfCommon.Models
{
    /// <summary>
    /// A channel tag the user defines (a channel carries the IDs of its tags): its name, kind,
    /// colour (an RGB int, as RgbIntToBrushConverter takes it) and remark, shown as the tag's icon
    /// on the channel boxes and as the right menu's tag items.
    /// </summary>
    public class ChannelTag
    {
        public long ID { get; set; }

        public string Name { get; set; }

        public ChannelTagType TagType { get; set; }

        public int Color { get; set; }

        public string Remark { get; set; }
    }
}
