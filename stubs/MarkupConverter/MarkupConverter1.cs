// Replaces the MarkupConverter library's RTF-to-HTML conversion by handing the RTF on to RtfPipe.
namespace MarkupConverter
{
    public class MarkupConverter1
    {
        public string ConvertRtfToHtml(string rtfText)
        {
            return RtfPipe.Rtf.ToHtml(rtfText);
        }
    }
}
