using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace PasswordMaker
{
    public partial class ExportKeywords : Form
    {
        // name of the file on the server, and the settings XML that goes into it
        public String filename;
        /// <summary>
        /// Both fields are set by the caller before the dialog is shown. Export uses them as they
        /// stand.
        /// </summary>
        public String xmlStr;

        public ExportKeywords()
        {
            InitializeComponent();
        }

        private void b_export_Click(object sender, EventArgs e)
        {
            String server = tb_server.Text.Trim();
            // An empty server stops here with a status message, and no request is made.
            if (server.Length == 0)
            {
                l_status.Text = "Enter the FTP server.";
                return;
            }

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + server + "/" + filename);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential(tb_user.Text, tb_password.Text);

                byte[] data = Encoding.UTF8.GetBytes(xmlStr);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                // GetResponse finishes the upload and reports the server's answer, so a refused
                // login or a failed store shows up here as a WebException.
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    l_status.Text = "Exported to " + request.RequestUri;
                }
            }
            catch (Exception ex) when (ex is WebException || ex is UriFormatException)
            {
                // Only network and URI failures become a status message. Any other exception
                // leaves this handler.
                l_status.Text = "Export failed: " + ex.Message;
            }
        }
    }
}
