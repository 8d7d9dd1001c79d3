// Stand-in for the commercial Atalasoft annotation library: the point list of LinesData.
using System.Collections.ObjectModel;
using System.Drawing;

namespace Atalasoft.Annotate
{
    public class PointFCollection : Collection<PointF>
    {
    }
}
