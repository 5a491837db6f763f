/*
 * Sends error reports to a remote web service with throttling and duplicate suppression, builds
 * exception text for display, and measures text size. The three-argument ReportError drops a
 * report whose first 50 characters match the last one sent. Otherwise it forwards to the full
 * overload with values from WebPageParameters. The full overload swallows every exception from the
 * service call and sets a flag that makes the next five reports return early. EstimatedTextSize
 * measures text by loading it and its font settings into the shared txtHide text block.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.ServiceModel;
using System.Windows.Threading;

namespace Dradefen.MindMap.Component
{
    public partial class Utility
    {
        public static void ReportError(string reportErrorTo, bool shouldLongTrace, string errorMessage, string stackTrace, int level)
        {
            try
            {
                IsNeedCloseBusyWindow = true;

                if (!shouldLongTrace)
                {
                    stackTrace = string.Empty;
                }

                // While isLoginChecked is set, calls only count up. For example, from 0, five
                // calls raise pendingLoadCount to 5 and return, and the sixth goes on to try the
                // service.
                if (isLoginChecked && pendingLoadCount < 5)
                {
                    pendingLoadCount++;
                    return;
                }

                if (!IsCanCallRemoteService())
                    return;

                // The skip state is cleared only once a call is actually going to be made, so a
                // refused IsCanCallRemoteService check leaves it unchanged.
                pendingLoadCount = 0;
                isLoginChecked = false;

                using (var service = new ReportErrorService.ReportErrorWebServiceClient(GetBinding(), GetReportEndPoint()))
                {
                    service.ReportError(IntParse(WebPageParameters.webPagePortalID), IntParse(WebPageParameters.webPageModuleID), IntParse(WebPageParameters.webPageUserID),
                        WebPageParameters.webPageUserEmail, WebPageParameters.webPagePassword,
                        WebPageParameters.webPageIpAddress, WebPageParameters.webPageMindvVersion,
                        reportErrorTo, shouldLongTrace, errorMessage + "\n" + GetResource("Email_SentTo"), stackTrace, level);
                }
            }
            catch (EndpointNotFoundException)
            {
                // Any failure turns the skip window back on instead of letting the error escape
                // from the reporting path.
                isLoginChecked = true;
            }
            catch (FaultException)
            {
                isLoginChecked = true;
            }
            catch (Exception)
            {
                isLoginChecked = true;
            }
        }

        public static void ReportError(string errorMessage, string stackTrace, int level)
        {
            var intLength = Math.Min(50, errorMessage.Length);
            // With no earlier prefix, the comparison is skipped and the report is always sent.
            var strErrorMessage = string.IsNullOrEmpty(lastErrorPrefix) ? string.Empty : errorMessage.Substring(0, intLength);

            if (string.IsNullOrEmpty(lastErrorPrefix) || strErrorMessage != lastErrorPrefix)
            {
                ReportError(WebPageParameters.webPageReportErrorTo,
                    WebPageParameters.webPageShouldLogTrace, errorMessage, stackTrace, level);

                // A later message that differs only after its 50th character counts as a repeat
                // and is dropped.
                lastErrorPrefix = errorMessage.Substring(0, intLength);
            }
        }

        public static string GetExceptionMessage(Exception ex)
        {
            // The inner message is appended only when it adds new text, but the trailing newline
            // is always there.
            return string.Concat(new string[] {
                GetResource("Error_22318"), Environment.NewLine, ex.Message, Environment.NewLine,
                ex.InnerException != null && ex.Message != ex.InnerException.Message ? ex.InnerException.Message: string.Empty });
        }

        public static string GetExceptionShortMessage(Exception ex)
        {
            return ex.Message + Environment.NewLine + (ex.InnerException != null && ex.Message != ex.InnerException.Message ? ex.InnerException.Message : string.Empty);
        }

        public static Size EstimatedTextSize(string text, double fontSize, FontFamily fontFamily, FontWeight fontWeight, FontStyle fontStyle)
        {
            if (txtHide == null)
            {
                // Without the text block, a square with fontSize on each side serves as a rough
                // estimate.
                return new Size(fontSize, fontSize);
            }
            else
            {
                txtHide.FontSize = fontSize;

                // Verdana is measured as Microsoft YaHei.
                if (fontFamily.Source == "Verdana")
                {
                    fontFamily = new FontFamily("Microsoft YaHei");
                }

                txtHide.FontFamily = fontFamily;
                txtHide.FontWeight = fontWeight;
                txtHide.FontStyle = fontStyle;
                txtHide.Text = text;

                return new Size(txtHide.ActualWidth, txtHide.ActualHeight);
            }
        }
    }
}
