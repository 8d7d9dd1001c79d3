/*
 * A read-only view of a line item: its width and whether it is a space.
 */
namespace RalviVik.DocumentContentProcessing
{
    public interface IWordOrSpace
    {
        int W { get; }
        bool IsSpace { get; }
    }
}
