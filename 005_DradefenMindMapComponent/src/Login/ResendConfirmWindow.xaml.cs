/*
 * Dialog that asks for an email address and has the report-error web service resend a registration
 * confirmation to it. The constructor fills every visible text from localized resources. The OK
 * handler validates the input, checks that remote calls are possible, then makes one service call
 * with the stored web page parameters plus the typed address. Only a success reply ends the dialog
 * with true, Cancel ends it with false, and any failure leaves it open for another try.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Security.Permissions;
using Dradefen.MindMap.Component.ReportErrorService;
using Dradefen.MindMap.Controls;

namespace Dradefen.MindMap.Component.Login
{
    /// <summary>
    /// ResendConfirmWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ResendConfirmWindow : Window
    {
        public ResendConfirmWindow()
        {
            // Must run first, because the named controls used below are only assigned by
            // InitializeComponent.
            this.InitializeComponent();

            this.OkButton.Content = Utility.GetResource("OKButton");
            this.CancelButton.Content = Utility.GetResource("CancelButton");
            this.Title = Utility.GetResource("ResendConfirmWindowTitle");
            this.InfoTextBlock.Text = Utility.GetResource("TextBlock_Ask2");
            this.PromptTextBlock.Text = Utility.GetResource("TextBlock_alert2");
        }

        /// <summary>
        /// 点击确定按钮，请求重新发送注册确认邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            var email = EmailTextBox.Text.Trim();
            if (!Utility.validEmail(email))
            {
                MessageBoxUtility.ShowInformation(Utility.GetResource("InputCorrectEmail"));
                return;
            }
            if (!Utility.IsCanCallRemoteService())
            {
                MessageBoxUtility.ShowInformation(Utility.GetResource("NetWorkErrorText"));
                return;
            }

            // Disabled before the call so a second click cannot start another request while this
            // one runs; the finally block turns it back on.
            this.OkButton.IsEnabled = false;
            ReportErrorWebServiceClient client = null;
            try
            {
                client = new ReportErrorWebServiceClient(Component.Utility.GetBinding(), Dradefen.MindMap.Component.Utility.GetReportEndPoint());
                var result = client.ResendRegistrationConfirmation(Component.Utility.IntParse(Component.Utility.WebPageParameters.webPagePortalID),
                    Component.Utility.IntParse(Component.Utility.WebPageParameters.webPageModuleID),
                    Component.Utility.IntParse(Component.Utility.WebPageParameters.webPageUserID),
                    Component.Utility.WebPageParameters.webPageUserEmail,
                    Component.Utility.WebPageParameters.webPagePassword,
                    Component.Utility.WebPageParameters.webPageIpAddress,
                    Component.Utility.WebPageParameters.webPageMindvVersion,
                    email,
                    Component.Utility.UserOption.UILanguage);
                // Closed right after the reply, before any message box is shown, so the channel is
                // released whether the result is true or false.
                client.Close();
                if (result)
                {
                    MessageBoxUtility.ShowInformation(Utility.GetResource("GetConfirmValuedSuccess"));
                    // Setting DialogResult requires the window to have been opened with
                    // ShowDialog, and it ends that dialog with true for the caller.
                    this.DialogResult = true;
                    this.Hide();
                }
                else
                {
                    MessageBoxUtility.ShowInformation(Utility.GetResource("serviceErrorTextBlock"));
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                // Raised when the endpoint cannot be reached; it is shown as a service error
                // without being reported.
                MessageBoxUtility.Show(Utility.GetResource("serviceErrorTextBlock"), Utility.GetResource("InvalidTokenMessage"), Buttons.OK);
            }
            catch (Exception ex)
            {
                // Any other failure is sent through ReportError with its stack trace before the
                // user sees a generic send failure.
                Component.Utility.ReportError(ex.Message, "发送邮件" + ex.StackTrace, 2);
                MessageBoxUtility.Show(Utility.GetResource("ResendConfirmWindowTitle"), Utility.GetResource("send_Failed"), Buttons.OK);
            }
            finally
            {
                // Lets the user retry after a declined or failed request. A client left open by a
                // failed call is aborted; aborting a closed one does nothing.
                this.OkButton.IsEnabled = true;
                if (client != null)
                    client.Abort();
            }
        }

        /// <summary>
        /// 点击取消，关闭设置页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // False tells the ShowDialog caller that no resend was requested.
            this.DialogResult = false;
            this.Hide();
        }
    }
}
