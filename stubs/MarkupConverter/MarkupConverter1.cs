// Stand-in for MarkupConverter, which no registry serves: turns an RTF body into HTML for the preview by
// handing on to RtfPipe.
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
