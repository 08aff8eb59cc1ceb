/*
 * Copies a link to a test result to the system clipboard and shows a toast when a share request
 * arrives through MessageKit. Awake loads the email template and registers the observer, and
 * OnDestroy removes it. openEmail fills that template's placeholders from a result through
 * formatWithValues and opens a mailto link with the escaped subject and body.
 */
using System;
using System.Text;
using Jalvevan.Store.DataModel;
using Assets.Jalvevan.Util;
using Prime31.MessageKit;
using UnityEngine;

namespace Assets.Jalvevan.Standalone {

    /// <summary>
    /// Defines a handler for email functionality.
    /// </summary>
    internal class ShareEmailHandler : MonoBehaviour {

        /// <summary>
        /// Raw template text, set once in Awake and read by formatWithValues; it still holds the
        /// {{...}} placeholders.
        /// </summary>
        private string template;

        private void Awake() {
            loadEmailTemplate();
            // Registration is paired with removeObserver in OnDestroy, so a destroyed handler is
            // not left subscribed.
            MessageKit<JalvevanResult>.addObserver(Events.JALVEVAN_SHARE_REQUEST, onShareResult);
        }

        private void onShareResult(JalvevanResult result) {
            // A null result is ignored: nothing is copied and no toast appears.
            if (result == null) {
                return;
            }
            // The link is keyed by the result's Guid, the same value used for {{resultId}} in the
            // email.
            var url = "https://www.jalvevan.net/my-result/d/" + result.Guid;
            GUIUtility.systemCopyBuffer = url;

            // Show a "toast" message & indicate that the link has been copied.
            var toastObj = Instantiate(Resources.Load<GameObject>("Prefabs/Toast"));

            toastObj.transform.position = new Vector3(0, 10, -10);
            Toast toast = toastObj.GetComponentInChildren<Toast>();
            toast.SetBody("Sharing link copied to clipboard.");
            // Localization is applied to the toast's object tree before Show, so it is first seen
            // already translated.
            TranslationUtil.updateLocalization(toast.gameObject);
            toast.Show();
        }

        private void openEmail(JalvevanResult result) {
            var subject = LocalizationText.GetTextOrKey("Check out my @Jalvevan result! How fast is your internet? ");
            var body = formatWithValues(result);

            // Subject and body are escaped separately, so an & or ? inside them cannot break the
            // mailto query string.
            var escapedSubject = MyEscapeURL(subject);
            var escapedBody = MyEscapeURL(body);
            Application.OpenURL("mailto:?subject=" + escapedSubject + "&body=" + escapedBody);
        }

        /**
         * For some reason, URLEscape turns spaces into +, which is not what we want, So we do a search
         * and replace for each instance of +. 
         * 
         * See http://stackoverflow.com/questions/21340056/simple-url-encoding-using-comma-seperated-params-and-space
         */
        private string MyEscapeURL(string url) {
            // Example: "my result" is escaped to "my+result", and the Replace turns it into
            // "my%20result".
            return WWW.EscapeURL(url).Replace("+", "%20");
        }

        private void loadEmailTemplate() {
            // If GetLanguage returns "de", the path is "Localizations/ShareEmailTemplate-de".
            var templateSource = String.Format("Localizations/ShareEmailTemplate-{0}", LocalizationText.GetLanguage());
            var textAsset = (TextAsset)Resources.Load(templateSource);
            if (textAsset == null) {
                // load default
                templateSource = String.Format("Localizations/ShareEmailTemplate-en");
                textAsset = (TextAsset)Resources.Load(templateSource);
            }
            // If the English template is also missing, textAsset is still null here and this line
            // throws, which ends Awake before the observer is registered.
            template = textAsset.text;
        }

        private string formatWithValues(JalvevanResult result) {
            // Every occurrence of each placeholder is replaced, and placeholders absent from the
            // template are skipped without error; speeds get two decimals and the ping none.
            return new StringBuilder(template)
                .Replace("{{resultId}}", result.Guid)
                .Replace("{{date}}", result.StartedDate.ToString("MMM dd, yyyy H:mm"))
                .Replace("{{downloadSpeed}}", result.DownloadMbps.ToString("0.00"))
                .Replace("{{uploadSpeed}}", result.UploadMbps.ToString("0.00"))
                .Replace("{{ping}}", result.LatencyMS.ToString("0"))
                .Replace("{{connectionType}}", NetworkConnectionType.AsString(result.connectionType))
                .Replace("{{location}}", result.ServerName)
                .Replace("{{internalIp}}", result.PreDeviceIp)
                .Replace("{{externalIp}}", result.PublicIp)
                .Replace("{{latitude}}", result.Latitude.ToString())
                .Replace("{{longitude}}", result.Longitude.ToString())
                .Replace("{{logo}}", "ms-appx:///Assets/StoreLogo.png")
                .ToString();
        }

        private void OnDestroy() {
            MessageKit<JalvevanResult>.removeObserver(Events.JALVEVAN_SHARE_REQUEST, onShareResult);
        }
    }
}
