using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The other protections section of a step's Telletia protection. The callers only make it new
    /// (which clears it); it carries no value of its own yet.
    /// </summary>
    public class TelletiaPrtOther
    {
    }
}
