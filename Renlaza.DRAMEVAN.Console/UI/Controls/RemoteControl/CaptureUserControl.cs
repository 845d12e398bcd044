using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace Renlaza.DRAMEVAN.Console.UI.Controls.RemoteControl
{
    /// <summary>
    /// The audit capture of a service tab: it draws the control to a PNG image and posts it, with the
    /// service id, to the audit URL that the gateway gave at sign-in.
    /// </summary>
    internal class CaptureUserControl
    {
        #region Members

        private static readonly Lazy<CaptureUserControl> instance = new Lazy<CaptureUserControl>(() => new CaptureUserControl());

        private readonly HttpClient AuditClient = new HttpClient();

        #endregion

        #region Properties

        public static CaptureUserControl Instance
        {
            get { return instance.Value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Draws the control on the calling (UI) thread and sends the image as POST {AuditUrl}?serviceId={serviceId}
        /// in the background; a failed send is logged.
        /// </summary>
        public void Shot(Control control, string serviceId)
        {
            var image = new MemoryStream();
            using (var bitmap = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height)))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                bitmap.Save(image, ImageFormat.Png);
            }

            var content = new ByteArrayContent(image.ToArray());
            content.Headers.ContentType = new MediaTypeHeaderValue("image/png");
            var url = string.Format("{0}?serviceId={1}", ConsoleFactory.Instance.CurrentSession.AuditUrl, Uri.EscapeDataString(serviceId ?? string.Empty));
            AuditClient.PostAsync(url, content).ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    Common.Util.ExceptionHandler.HandleException(t.Exception, Common.Util.PolicyType.RuleRethrow, true);
                }
                else if (!t.Result.IsSuccessStatusCode)
                {
                    Common.Util.ExceptionHandler.HandleException(new HttpRequestException(t.Result.ReasonPhrase), Common.Util.PolicyType.RuleRethrow, true);
                }
            });
        }

        #endregion
    }
}
