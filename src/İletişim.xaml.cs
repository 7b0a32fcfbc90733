/*
 * Composes an e-mail through the messaging plugin, with the recipient prefilled from the "Com"
 * property that the settings page edits and resets. The subject and description fields feed the
 * message, and the clear button empties only those two fields, keeping the recipient.
 */
using Plugin.Messaging;
using System;
using Xamarin.Forms;

namespace Teknik_Terimler
{
    public partial class İletişim : ContentPage
    {
        public İletişim()
        {
            InitializeComponent();
            txtKime.Text = Application.Current.Properties["Com"].ToString();
        }

        private void gönderClick(object sender, EventArgs e)
        {
            var emailMessenger = CrossMessaging.Current.EmailMessenger;
            // No attachment is added, so attachment support is not required.
            if (emailMessenger.CanSendEmail && emailMessenger.CanSendEmailBodyAsHtml)
            {
                var email = new EmailMessageBuilder()
                                    .To(txtKime.Text)
                                    .Subject(txtKonu.Text)
                                    .BodyAsHtml(txtAçıklama.Text)
                                    .Build();
                emailMessenger.SendEmail(email);
            }
        }

        private void btnTemizleClick(object sender, EventArgs e)
        {    
            txtKonu.Text = "";
            txtAçıklama.Text = "";
        }

        private void gönderPressed(object sender, EventArgs e)
        {
            gönderImage.Opacity = 0.5; 
            gönderImage.Margin = new Thickness(8);
        }
        private void gönderReleased(object sender, EventArgs e)
        {
            gönderImage.Opacity = 1;
            gönderImage.Margin = new Thickness(5);
        }

        /// <summary>
        /// This gives the same press feedback as gönder, but here the margin moves from 0 to 3.
        /// </summary>
        private void btnTemizlePressed(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 0.5;
            sıfırlaImage.Margin= new Thickness(3);
        }

        private void btnTemizleReleased(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 1;
            sıfırlaImage.Margin = new Thickness(0);
        }
    }
}
