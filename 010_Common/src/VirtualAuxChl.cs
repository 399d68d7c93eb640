using System;

namespace Common
{
    /// <summary>
    /// An aux value the channel gets from outside its own aux hardware (SMBus, bus data ...),
    /// shown like an aux channel.
    /// </summary>
    public class VirtualAuxChl : AuxChl
    {
    }
}
