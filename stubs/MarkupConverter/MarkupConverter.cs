// Replacement for the MarkupConverter library's RTF-to-HTML converter as this program uses it.
// The conversion is handed to RtfPipe.
using RtfPipe;

namespace MarkupConverter
{
    public class MarkupConverter
    {
        public MarkupConverter()
        {
        }

        /// <summary>
        /// Converts RTF text to HTML; null or empty text gives an empty string.
        /// </summary>
        public string ConvertRtfToHtml(string rtfText)
        {
            if (string.IsNullOrEmpty(rtfText))
            {
                return string.Empty;
            }
            return Rtf.ToHtml(rtfText, null);
        }
    }
}
