/*
 * These tests cover the logo link and the error dialog. The first writes a small image where
 * ExhibitorModSettings.TopLogo points. It then registers a shell script as the HTTP open command
 * and calls the private click handler through reflection, checking that the script received
 * LogoLink. It does this with the registered command both quoted and unquoted, and the finally
 * block removes the registry key and the temporary files. The second test toggles FrmError's
 * details link twice and checks the text box, the link text and the form height each time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VisitorManagementSystem.Tests
{
    public class LogoAndErrorTests
    {
        [Fact]
        public void TopLogoShowsItsImageAndOpensTheLinkInTheDefaultBrowser()
        {
            string logo = Path.Combine(Application.StartupPath, new ExhibitorModSettings().TopLogo);
            string browser = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid() + ".sh");
            string opened = browser + ".txt";
            using (new UI())
            using (RegistryKey command = Registry.ClassesRoot.CreateSubKey(@"HTTP\shell\open\command"))
            {
                // A 4×4 bitmap is enough for the form to load a non-null image.
                new Bitmap(4, 4).Save(logo);
                // The script writes the text it is given into a file named after itself plus .txt,
                // which is the path in opened.
                File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > \"$0.txt\"\n");
                // The script must be executable before it is registered as the command.
                System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
                // The default value of the command key holds the quoted script path and the %1
                // placeholder for the link.
                command.SetValue("", "\"" + browser + "\" -- \"%1\"");
                try
                {
                    FrmExhibitor form = new FrmExhibitor();
                    form.Show();
                    PictureBox picLogo = UI.Find<PictureBox>(form, "picLogo");
                    Assert.NotNull(picLogo.Image);
                    // The handler is non-public, so it is fetched by name; if it is renamed,
                    // GetMethod returns null and Invoke throws.
                    MethodInfo click = typeof(FrmExhibitor).GetMethod("picLogo_Click", BindingFlags.NonPublic | BindingFlags.Instance);

                    click.Invoke(form, new object[] { picLogo, EventArgs.Empty });
                    // Trim removes the newline that echo adds.
                    UI.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).Trim() == new ExhibitorModSettings().LogoLink);

                    // A browser path registered without quotes is found too.
                    File.Delete(opened);
                    command.SetValue("", browser + " %1");
                    click.Invoke(form, new object[] { picLogo, EventArgs.Empty });
                    UI.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).Trim() == new ExhibitorModSettings().LogoLink);
                    // Neither launch may raise a dialog.
                    Assert.Empty(Dialogs.Seen);
                }
                finally
                {
                    Registry.ClassesRoot.DeleteSubKeyTree("HTTP");
                    File.Delete(browser);
                    File.Delete(opened);
                    File.Delete(logo);
                }
            }
        }

        [Fact]
        public void ErrorDetailsAreShownAndHiddenByTheLink()
        {
            // This test does not use UI, so it disposes the form itself at the end.
            FrmError form = new FrmError { ErrorMessage = "Unable to connect to card.", ErrorDetails = "No card", ErrorTitle = "Unable to Connect." };
            form.Show();
            LinkLabel link = UI.Find<LinkLabel>(form, "lnkBtnDetails");
            MethodInfo click = typeof(FrmError).GetMethod("lnkBtnDetails_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);

            // Passing null event arguments works only while the handler does not read them.
            click.Invoke(form, new object[] { link, null });
            Assert.True(UI.Find<TextBox>(form, "txtDetails").Visible);
            Assert.Equal("Hide Details", link.Text);
            // Shown details add 210 to the collapsed height: 157 + 210 = 367. Hiding them returns
            // the height to 157.
            Assert.Equal(157 + 210, form.Height);

            click.Invoke(form, new object[] { link, null });
            Assert.False(UI.Find<TextBox>(form, "txtDetails").Visible);
            Assert.Equal("Show Details", link.Text);
            Assert.Equal(157, form.Height);
            form.Dispose();
        }
    }
}
