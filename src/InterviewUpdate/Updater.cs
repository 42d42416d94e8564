using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Windows;
using System.Xml.Linq;

namespace InterviewUpdate
{
    /// <summary>
    /// Reads the update manifest at UpdateXmlLocation,
    ///   &lt;update&gt;
    ///     &lt;version&gt;1.2.0.0&lt;/version&gt;
    ///     &lt;url&gt;https://.../setup.exe&lt;/url&gt;
    ///   &lt;/update&gt;
    /// and offers the installer at url when version is newer than ApplicationAssembly's. A
    /// manifest that cannot be read (no network, 404, bad xml, no version or url) means no update.
    /// </summary>
    public class Updater
    {
        private IUpdate _app;
        private bool _isRead;
        private Version _newVersion;
        private Uri _downloadUrl;

        public Updater(IUpdate app)
        {
            _app = app;
        }

        public bool IsUpdate()
        {
            ReadManifest();
            if (_newVersion == null || _downloadUrl == null)
                return false;

            return _newVersion > _app.ApplicationAssembly.GetName().Version;
        }

        /// <summary>
        /// When a newer version exists, asks the user; on 예 opens the installer address and ends
        /// the program. Otherwise nothing happens.
        /// </summary>
        public void DoUpdate()
        {
            if (!IsUpdate())
                return;

            string message = "새 버전(" + _newVersion + ")이 있습니다. 업데이트 하시겠습니까?";
            if (MessageBox.Show(message, "cylerio 인터뷰", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            Process.Start(new ProcessStartInfo(_downloadUrl.AbsoluteUri) { UseShellExecute = true });
            Application.Current.Shutdown();
        }

        /// <summary>
        /// The manifest is fetched once per Updater; IsUpdate and DoUpdate share the result.
        /// </summary>
        private void ReadManifest()
        {
            if (_isRead)
                return;
            _isRead = true;

            try
            {
                XDocument doc;
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(10);
                    using (HttpResponseMessage response = client.Send(new HttpRequestMessage(HttpMethod.Get, _app.UpdateXmlLocation)))
                    {
                        response.EnsureSuccessStatusCode();
                        using (Stream stream = response.Content.ReadAsStream())
                        {
                            doc = XDocument.Load(stream);
                        }
                    }
                }

                Version version;
                Uri url;
                if (Version.TryParse(((string)doc.Root.Element("version") ?? "").Trim(), out version)
                    && Uri.TryCreate(((string)doc.Root.Element("url") ?? "").Trim(), UriKind.Absolute, out url))
                {
                    _newVersion = version;
                    _downloadUrl = url;
                }
            }
            catch (Exception)
            {
                // Any failure to fetch or read the manifest counts as "no update".
            }
        }
    }
}
