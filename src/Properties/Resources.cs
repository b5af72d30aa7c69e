namespace NewDiagTool.Properties
{
    /// <summary>
    /// The text of the HTTP/1.1 multipart POST that Parser.PrintHttpDownloadFile sends to the
    /// printer's web server: the header around the IP, Content-Length and device, then the body
    /// parts naming the device and the file.
    /// </summary>
    internal static class Resources
    {
        private const string boundary = "----NewDiagToolBoundary";

        internal const string hostIP_1 = "POST /download.cgi HTTP/1.1\r\nHost: ";
        internal const string length_2 = "\r\nContent-Type: multipart/form-data; boundary=" + boundary + "\r\nContent-Length: ";
        internal const string origin_3 = "\r\nOrigin: http://";
        internal const string origin_3C = origin_3;
        internal const string Referer_4 = "\r\nReferer: http://";
        internal const string setupHeaderEnd_5F1 = "/download.htm?device=";
        internal const string setupHeaderEnd_5F2 = "\r\nConnection: close\r\n\r\n";
        internal const string setupHeaderEnd_5C1 = setupHeaderEnd_5F1;
        internal const string setupHeaderEnd_5C2 = setupHeaderEnd_5F2;
        internal const string device_6 = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"device\"\r\n\r\n";
        internal const string filename_7 = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"";
        internal const string headerEnd_8 = "\"\r\nContent-Type: text/plain\r\n\r\n";
        internal const string headerEnd_8_app_octet = "\"\r\nContent-Type: application/octet-stream\r\n\r\n";
        internal const string HTTP_footer = "\r\n--" + boundary + "--\r\n";
    }
}
