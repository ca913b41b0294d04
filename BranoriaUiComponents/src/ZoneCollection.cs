/*
 * A plain list of Zone objects that DrawZones draws in order.
 */
using System.Collections.Generic;

namespace Branoria.UiComponents
{
    public class ZoneCollection : List<Zone>
    {
    }
    
}
