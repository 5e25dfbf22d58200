/*
 * Drives Form1 end to end through its controls: each test writes HTML portions to numbered files,
 * presses Start and checks the text shown in tbBestPermutation. The expected strings list
 * zero-based portion indices in page order, followed by the error count.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DetermineHtmlOrder2.Tests
{
    public class Form1Tests
    {
        // Writes the portions as PREFIX-1.html, PREFIX-2.html, ... in a new temporary folder,
        // types PREFIX into the form and presses Start, as the user does.
        private static string start(Form1 form, params string[] portions)
        {
            // A random folder per call keeps one run's files apart from another's, even when the
            // same form is used twice.
            string prefix = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "portions");
            Directory.CreateDirectory(Path.GetDirectoryName(prefix));
            for (int i = 0; i < portions.Length; i++)
            {
                // Files are numbered from 1, so portions[0] becomes PREFIX-1.html.
                File.WriteAllText(prefix + "-" + (i + 1).ToString() + ".html", portions[i]);
            }
            form.Controls["tbFilenamePrefix"].Text = prefix;
            ((Button)form.Controls["btnStart"]).PerformClick();
            return form.Controls["tbBestPermutation"].Text;
        }

        private static string start(params string[] portions)
        {
            using (Form1 form = new Form1())
            {
                // The form is shown first because PerformClick does nothing on a button that
                // cannot be selected.
                form.Show();
                return start(form, portions);
            }
        }

        // <html><body><h1>Shop</h1><p>Buy <b>now</b><br/>today</p><ul><li>one</li></ul></body></html>,
        // cut in four (once inside <br/>) and saved out of order
        private static readonly string[] shopPortions =
        {
            "<li>one</li></ul></body></html>",
            "<html><body><h1>Shop</h1><p>Buy <b>now</b><b",
            "</p><ul>",
            "r/>today"
        };

        [Fact]
        public void StartShowsTheOrderOfThePortions()
        {
            // Index 1 holds the page start ending in "<b", index 3 completes it to "<br/>", and
            // then 2 and 0 close the remaining tags.
            Assert.Equal("1 3 2 0 (error count 0)", start(shopPortions));
        }

        [Theory]
        [InlineData("<p><b>x</p></b>", "0 (error count 20)")]
        [InlineData("<p>x", "0 (error count 10)")]
        [InlineData("x</p>", "0 (error count 10)")]
        [InlineData("<p>a<br/>b<br />c<img src=\"a.png\"/><a href=\"#\">d</a></p>", "0 (error count 0)")]
        [InlineData("<p><a href=\"http://example.org/a\">d</a></p>", "0 (error count 0)")]
        public void StartScoresTenForEachMismatchedTag(string page, string expected)
        {
            Assert.Equal(expected, start(page));
        }

        [Fact]
        public void StartWithNoFilesShowsTheScoreOfEmptyData()
        {
            // With no files the shown order is empty and the count is -10.
            Assert.Equal(" (error count -10)", start());
        }

        [Fact]
        public void StartAgainScoresOnlyTheNewFiles()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                start(form, shopPortions);
                // The second prefix finds only the two new files: "</div>" is index 0 and "<div>"
                // is index 1, so the order is 1 0.
                Assert.Equal("1 0 (error count 0)", start(form, "</div>", "<div>"));
            }
        }
    }
}
