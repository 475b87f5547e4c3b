// Stand-in for IndieYP's PDF Reader plug-in (opens a PDF in the device's native viewer): there is no
// viewer here, so nothing opens.
namespace IndieYP
{
    public static class PDFReader
    {
        public static void OpenDocLocalNative(string path)
        {
        }
    }
}
