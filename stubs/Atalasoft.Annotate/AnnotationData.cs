// Stand-in for the commercial Atalasoft annotation library, which no registry serves here.
namespace Atalasoft.Annotate
{
    /// <summary>
    /// Base of every annotation kind.
    /// </summary>
    public class AnnotationData
    {
    }
}
