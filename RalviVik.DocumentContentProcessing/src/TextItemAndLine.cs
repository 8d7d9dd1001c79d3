/*
 * Immutable pairing of a word-or-space item with the Line it came from;
 * GetContentOfTextItemSequence compares these Line references to detect line changes. Instances
 * come from Create, and a default value has a null Item and Line.
 */
namespace RalviVik.DocumentContentProcessing
{
    public struct TextItemAndLine
    {
        readonly IWordOrSpace item;
        readonly Line line;

        TextItemAndLine(IWordOrSpace item, Line line)
        {
            this.item = item;
            this.line = line;
        }

        public IWordOrSpace Item
        {
            get { return this.item; }
        }

        public Line Line
        {
            get { return this.line; }
        }

        public static TextItemAndLine Create(IWordOrSpace wordOrSpace, Line line)
        {
            return new TextItemAndLine(wordOrSpace, line);
        }
    }
}
