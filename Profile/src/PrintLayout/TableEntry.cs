/*
 * Holds one read-only piece of table content with its style; the parameterless constructor gives
 * empty text styled as ContentStyle.Text.
 */
namespace Welrevia.Profile.PrintLayout
{
    public class TableEntry
    {
        private string _content;

        public string Content
        {
            get { return _content; }
        }

        private ContentStyle _type;

        public ContentStyle ContentType
        {
            get { return _type; }
        }

        public TableEntry()
        {
            _content = string.Empty;
            _type = ContentStyle.Text;
        }

        public TableEntry( string text, ContentStyle textType )
        {
            // The text is stored as given, so passing null leaves Content null.
            _content = text;
            _type = textType;
        }
    }
}
