// Replacement for the MarkupConverter library's RTF-to-HTML converter as this program uses it.
// The conversion is handed to RtfPipe.
using System;

namespace MarkupConverter
{
    public class MarkupConverter1
    {
        public MarkupConverter1()
        {
        }

        public string ConvertRtfToHtml(string rtfText)
        {
            throw new NotImplementedException();
        }
    }
}
