/*
 * Covers the confirmation questions asked when cancelling an export dialog and when closing the
 * main window. Also covers stopping a conversion by closing its dialog, the product links, and the
 * trial's item limit. Answer replies to the message boxes, InDialog reaches each dialog once it is
 * shown, and PumpUntil lets background conversions report back to the UI.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TalteLio.Tests.Ui;

namespace TalteLio.Tests
{
    public class LifecycleTests
    {
        [Fact]
        public void CancellingAnExportAndClosingTheProgramAskFirst()
        {
            using (var form = Open(Store(Folder("Inbox", "IPF.Note", Mail("Hello")))))
            {
                Select(form, "Inbox", 1);
                Form shown = null;
                // Used for both dialogs: answering No to the cancel question keeps the dialog
                // open, and Yes closes it.
                Action<Form, Button> cancel = (dialog, button) =>
                {
                    shown = dialog;
                    using (Answer(DialogResult.No)) button.PerformClick();
                    Assert.True(dialog.Visible);
                    using (Answer(DialogResult.Yes)) button.PerformClick();
                    Assert.False(dialog.Visible);
                };
                InDialog<RightExportItems>(() => Call(form, "OnExportItemsClick", null, null), dialog => cancel(dialog, Get<Button>(dialog, "btnCancel")));
                // shown is the dialog the lambda received; after InDialog returns it must be
                // disposed, not merely hidden.
                Assert.True(shown.IsDisposed);
                InDialog<ExportOSTtoPSTData>(() => Call(form, "OnExportOstClick", null, null), dialog => cancel(dialog, Get<Button>(dialog, "BTCancel")));
                Assert.True(shown.IsDisposed);
                // Answering No to the exit question keeps the main window open.
                using (var answers = Answer(DialogResult.No)) { form.Close(); Assert.Equal(new[] { "Do you really want to exit now?" }, answers); }
                Assert.True(form.Visible);
                using (Answer(DialogResult.Yes)) form.Close();
                // Either state counts as closed, since a form shown modelessly may be disposed
                // when it closes.
                Assert.True(form.IsDisposed || !form.Visible);
            }
        }

        [Fact]
        public void ClosingAnExportDialogStopsItsConversion()
        {
            // Four mails in two folders, so a stopped conversion leaves fewer files than a
            // finished one would.
            using (var form = Open(Store(Folder("Inbox", "IPF.Note", Mail("One"), Mail("Two"), Mail("Three")), Folder("Sent Items", "IPF.Note", Mail("Four")))))
            using (var answers = Answer(DialogResult.OK))
            {
                Select(form, "Inbox", 3);
                string items = NewFolder(), folders = NewFolder();
                InDialog<RightExportItems>(() => Call(form, "OnExportItemsClick", null, null), dialog =>
                {
                    Set(dialog, "folderPath", items);
                    Get<RadioButton>(dialog, "rdRDAA").Checked = true;
                    // The first status update closes the dialog while the conversion is running.
                    Get<Label>(dialog, "lblStatus").TextChanged += (sender, e) => dialog.Close();
                    dialog.LoadData(null, null);
                });
                InDialog<ExportOSTtoPSTData>(() => Call(form, "OnExportOstClick", null, null), dialog =>
                {
                    Set(dialog, "PSTPath", folders);
                    Get<RadioButton>(dialog, "setImportanceLow").Checked = true;
                    Get<Label>(dialog, "LBLManageTxt").TextChanged += (sender, e) => dialog.Close();
                    dialog.LoadData(null, null);
                });
                // No message box appears, so neither completion nor failure is reported after
                // closing.
                Assert.Empty(answers);
                // Exactly one file is in each destination: each conversion stopped after its first
                // item.
                Assert.Single(Directory.GetFiles(items, "*", SearchOption.AllDirectories));
                Assert.Single(Directory.GetFiles(folders, "*", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void AboutBuySupportAndHelpOpenTheProductsLinks()
        {
            using (var form = new Form1())
            {
                var product = Get<Product>(form, "ProductInfo");
                string readme = Path.Combine(Application.StartupPath, "README.md");
                // All four links point at README.md in the program's startup folder.
                Assert.Equal(new[] { readme, readme, readme, readme }, new[] { product.pd_about_url, product.pd_buyurl, product.pd_support_url, product.pd_helpurl });
                // README.md must also be deployed beside the program's assembly.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath), "README.md")));

                // This host has no desktop opener, so each link is pointed at a script that notes which link was opened.
                string folder = NewFolder(), opened = Path.Combine(folder, "opened.txt");
                // Each link becomes a small shell script that appends its own name to opened.txt.
                Func<string, string> link = name =>
                {
                    string script = Path.Combine(folder, name);
                    File.WriteAllText(script, "#!/bin/sh\necho " + name + " >> " + opened + "\n");
                    // chmod runs without the shell and is waited for, so the script is executable
                    // before any handler opens it.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x " + script) { UseShellExecute = false }).WaitForExit();
                    return script;
                };
                product.pd_about_url = link("about");
                product.pd_buyurl = link("buy");
                product.pd_support_url = link("support");
                product.pd_helpurl = link("help");
                string[] handlers = { "OnAboutClick", "OnAboutLinkClick", "OnBuyClick", "OnBuyLinkClick", "OnSupportClick", "OnHelpClick" };
                for (int i = 0; i < handlers.Length; i++)
                {
                    Call(form, handlers[i], null, null);
                    // Waiting for exactly i + 1 lines keeps the recorded order matching the
                    // handler order.
                    PumpUntil(() => File.Exists(opened) && File.ReadAllLines(opened).Length == i + 1);
                }
                // About and its link both open the about link, and Buy and its link both open the
                // buy link.
                Assert.Equal(new[] { "about", "about", "buy", "buy", "support", "help" }, File.ReadAllLines(opened));
            }
        }

        [Fact]
        public void TheTrialExportsThirtyItemsAFolder()
        {
            // 35 mails, five more than the trial limit of 30.
            using (var form = Open(Store(Folder("Inbox", "IPF.Note", Enumerable.Range(1, 35).Select(i => Mail("Mail " + i))))))
            {
                Assert.Contains("Trial", form.Text);
                Select(form, "Inbox", 35);
                string destination = NewFolder();
                using (var answers = Answer(DialogResult.OK))
                {
                    InDialog<RightExportItems>(() => Call(form, "OnExportItemsClick", null, null), dialog =>
                    {
                        Set(dialog, "folderPath", destination);
                        Get<RadioButton>(dialog, "rdEML").Checked = true;
                        Get<Button>(dialog, "btnConvert").PerformClick();
                        // The convert click returns before the export finishes, so the test pumps
                        // until both message boxes have appeared; the first is the trial notice.
                        PumpUntil(() => answers.Count == 2);
                    });
                    Assert.Equal("This trial version exports the first 30 items of each folder only.", answers[0]);
                }
                // Exactly 30 of the 35 mails are written to the Inbox folder.
                Assert.Equal(30, Directory.GetFiles(Path.Combine(destination, "Inbox")).Length);
            }
        }
    }
}
