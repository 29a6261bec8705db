/*
 * Checks that a fresh main window shows a trial title, eleven tree icons, six sidebar buttons and
 * the mail list's columns in order.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TalteLio.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartsWithItsControlsAndATrialTitle()
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.Contains("Trial", form.Text);
                Assert.Equal(11, Ui.Get<ImageList>(form, "treeIcons").Images.Count);
                Assert.Equal(6, Ui.Get<OutlookStyleControls.OutlookBar>(form, "sideBar").Buttons.Count);
                // Columns are compared by AspectName, the property each column reads from its row
                // object.
                Assert.Equal(new[] { "Number", "HasAttachment", "Mail", "From", "Subject", "Date" },
                    Ui.Get<Welbelix.FastObjectListView>(form, "emailListView").Columns.Cast<Welbelix.OLVColumn>().Select(c => c.AspectName));
            }
        }
    }
}
