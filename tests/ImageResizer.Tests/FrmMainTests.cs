/*
 * Tests the image resizer's main form by driving its private fields and handlers through
 * reflection, with a real window on the UI thread. The assembly attribute makes the tests run one
 * at a time, since they share a temp folder, open forms, and set the static Localization culture.
 * Picture writes source files, and Start shows an English form. Open feeds a path to loadImage the
 * way the browse button would. Render pumps messages until the form's background render thread
 * finishes, then returns the preview image. The last three tests call the Localization and
 * Velnodex.Tools helpers directly.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Velnodex.Mivimex.ImageResizer.Tests
{
    public class FrmMainTests
    {
        /// <summary>
        /// Created once when the class loads and shared by every test. Files with the same name
        /// overwrite each other, which the reset test uses on purpose.
        /// </summary>
        static readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ImageResizer.Tests")).FullName;

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, so the
        /// test fails with a NullReferenceException rather than an assertion.
        /// </summary>
        static T Get<T>(frmMain f, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        /// <summary>
        /// Invokes a private instance method. Exceptions thrown inside the handler reach the test
        /// wrapped in TargetInvocationException.
        /// </summary>
        static void Call(frmMain f, string name, params object[] args)
        {
            typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        /// <summary>
        /// Saves a width×height diagonal red-to-blue gradient in the given format, whatever the
        /// extension, so unknown.xyz holds PNG data.
        /// </summary>
        static string Picture(string name, int width, int height, ImageFormat format)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap b = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(b))
                using (Brush brush = new LinearGradientBrush(new Rectangle(0, 0, width, height), Color.Red, Color.Blue, 45f))
                    g.FillRectangle(brush, 0, 0, width, height);
                b.Save(path, format);
            }
            return path;
        }

        static frmMain Start()
        {
            // Set before the form is built, because the constructor localizes its texts;
            // LanguageSwitchesTheTexts changes this static value.
            Localization.CurrentCulture = "en-US";
            frmMain f = new frmMain();
            f.Show();
            return f;
        }

        /// <summary>Pumps the UI thread until the latest render has landed.</summary>
        static Image Render(frmMain f)
        {
            // DoEvents runs queued UI messages, such as those posted back by the render thread.
            // The loop ends when applyThread is dead or after 20 seconds. A timeout does not fail
            // the test; it can return a stale image.
            Stopwatch sw = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(20);
            } while (Get<Thread>(f, "applyThread").IsAlive && sw.ElapsedMilliseconds < 20000);
            // A final pump handles messages posted as the thread exited, before the preview image
            // is read.
            Application.DoEvents();
            return Get<frmPic>(f, "pictureForm").Picture.Image;
        }

        /// <summary>Takes btnBrowsePicture_Click's path once its dialog has returned path.</summary>
        static frmMain Open(string path, frmMain f = null)
        {
            f = f ?? Start();
            // Sets the dialog's FileName as if the user had chosen the file. Passing an existing
            // form reloads into it, keeping its selections.
            Get<OpenFileDialog>(f, "ofd").FileName = path;
            Call(f, "loadImage", path);
            Render(f);
            return f;
        }

        static float Kb(frmMain f)
        {
            // Takes the number before the first space of a text like "123.4 Kb". float.Parse uses
            // the thread culture, not Localization's.
            return float.Parse(Get<Label>(f, "lblFileSize").Text.Split(' ')[0]);
        }

        [Fact]
        public void StartLocalizesAndFillsTheListsWithSettingsDisabled()
        {
            frmMain f = Start();

            Assert.Equal("Browse...", Get<Button>(f, "btnBrowsePicture").Text);
            Assert.Equal("Fit into:", Get<Label>(f, "lblDimensions").Text);
            Assert.Equal(new[] { "Wallpaper   1024px", "Medium      512px", "Avatar      90px" },
                         Get<ComboBox>(f, "cboDimensions").Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal(new[] { "PNG", "JPG", "GIF" }, Get<ComboBox>(f, "cboFileFormat").Items.Cast<string>());
            Assert.False(Get<Panel>(f, "pnlMain").Enabled);
        }

        [Fact]
        public void OpenFitsThePictureInto1024()
        {
            string path = Picture("open.png", 800, 400, ImageFormat.Png);
            frmMain f = Open(path);

            // The longer side is fitted to 1024 even when that enlarges: 800×400 scales by 1.28 to
            // 1024×512.
            Assert.Equal(new Size(1024, 512), Render(f).Size);
            Assert.Equal("PNG", Get<ComboBox>(f, "cboFileFormat").SelectedItem);
            Assert.Matches(@"^[\d.,]+ Kb$", Get<Label>(f, "lblFileSize").Text);
            Assert.Equal(path, Get<TextBox>(f, "txtPicture").Text);
            Assert.True(Get<Panel>(f, "pnlMain").Enabled);
        }

        [Fact]
        public void AvatarFitsInto90()
        {
            frmMain f = Open(Picture("avatar.png", 800, 400, ImageFormat.Png));

            Get<ComboBox>(f, "cboDimensions").SelectedIndex = 2;

            // Index 2 is the 90px preset: 800×400 scales by 90/800 to 90×45.
            Assert.Equal(new Size(90, 45), Render(f).Size);
        }

        [Fact]
        public void CustomSizeAddsAnEntryAndRendersIntoIt()
        {
            frmMain f = Open(Picture("custom.png", 800, 400, ImageFormat.Png));
            ComboBox dimensions = Get<ComboBox>(f, "cboDimensions");
            TextBox text = Get<TextBox>(f, "txtCustomSize");
            Button ok = Get<Button>(f, "btnCustomSize_Ok");

            Get<CheckBox>(f, "chkCustomSize").Checked = true;
            text.Text = "300";
            ok.PerformClick();
            Assert.Equal("Custom      300px", dimensions.SelectedItem.ToString());
            // 800×400 fitted to 300 gives 300×150.
            Assert.Equal(new Size(300, 150), Render(f).Size);

            text.Text = "big";
            ok.PerformClick();
            // A non-numeric size is replaced by 512, and the render follows it: 512×256.
            Assert.Equal("512", text.Text);
            Assert.Equal(new Size(512, 256), Render(f).Size);

            text.Text = "";
            ok.PerformClick();
            // Five items: three presets plus the 300 and 512 custom entries. Empty text adds
            // nothing and leaves 512 selected.
            Assert.Equal(5, dimensions.Items.Count);
            Assert.Equal(512, ((ImageDimension)dimensions.SelectedItem).width);
        }

        [Fact]
        public void FileTypeAndQualityReRender()
        {
            frmMain f = Open(Picture("type.png", 300, 600, ImageFormat.Png));
            ComboBox type = Get<ComboBox>(f, "cboFileFormat");
            TrackBar quality = Get<TrackBar>(f, "trckQuality");

            type.SelectedItem = "GIF";
            Image gif = Render(f);
            Assert.Equal(ImageFormat.Gif.Guid, gif.RawFormat.Guid);
            Assert.False(quality.Enabled);

            type.SelectedItem = "JPG";
            Assert.Equal(ImageFormat.Jpeg.Guid, Render(f).RawFormat.Guid);
            // Switching format disposes the previous preview, and a disposed GDI+ Image throws
            // ArgumentException on Width.
            Assert.Throws<ArgumentException>(() => gif.Width);
            Assert.True(quality.Enabled);
            float at75 = Kb(f);
            quality.Value = 10;
            // Setting Value in code does not raise TrackBar.Scroll, so the handler is invoked by
            // hand to re-render at quality 10.
            Call(f, "trckQuality_Scroll", quality, EventArgs.Empty);
            Render(f);
            Assert.True(Kb(f) < at75);

            type.SelectedItem = "PNG";
            Render(f);
            // For this gradient the recommendation is JPG, and quality returns to 75, though it
            // was 10 before.
            Get<Button>(f, "btnRecommendFileType").PerformClick();
            Assert.Equal(ImageFormat.Jpeg.Guid, Render(f).RawFormat.Guid);
            Assert.Equal("JPG", type.SelectedItem);
            Assert.Equal(75, quality.Value);
        }

        [Fact]
        public void SaveWritesTheChosenTypeAtTheRenderedSize()
        {
            frmMain f = Open(Picture("save.png", 800, 400, ImageFormat.Png));
            Get<ComboBox>(f, "cboFileFormat").SelectedItem = "JPG";
            Get<TrackBar>(f, "trckQuality").Value = 90;
            Call(f, "trckQuality_Scroll", null, EventArgs.Empty);
            Render(f);
            string target = Path.Combine(dir, "saved.jpg");
            File.Delete(target);

            // The modal dialog is answered from its own loop: the file name box has the focus.
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 1000 })
            {
                // Runs on the UI thread inside the modal loop that btnSave's click starts. It
                // stops first so it fires once, then types the target into the focused control of
                // the latest open form and presses its accept button.
                answer.Tick += delegate
                {
                    answer.Stop();
                    Form dialog = Application.OpenForms.Cast<Form>().Last();
                    dialog.ActiveControl.Text = target;
                    dialog.AcceptButton.PerformClick();
                };
                answer.Start();
                // Returns only after the dialog is closed and the file is written.
                Get<Button>(f, "btnSave").PerformClick();
            }

            using (Image saved = Image.FromFile(target))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, saved.RawFormat.Guid);
                Assert.Equal(new Size(1024, 512), saved.Size);
            }
            // Saved at the rendered quality 90, the file is about the shown size.
            Assert.InRange(new FileInfo(target).Length / 1024f, Kb(f) * 0.95f, Kb(f) * 1.05f);
        }

        [Fact]
        public void ResetReloadsTheFileWithItsTypeAndQuality75()
        {
            string path = Picture("reset.png", 800, 400, ImageFormat.Png);
            frmMain f = Open(path);
            Get<ComboBox>(f, "cboFileFormat").SelectedItem = "JPG";
            Get<TrackBar>(f, "trckQuality").Value = 20;
            Render(f);
            // Rewrites the loaded file rotated to 400×800. Reset must read it again from disk: the
            // longer side 800 fitted to 1024 gives 512×1024, and the .png extension restores PNG.
            Picture("reset.png", 400, 800, ImageFormat.Png);

            Get<Button>(f, "btnReset").PerformClick();

            Assert.Equal(new Size(512, 1024), Render(f).Size);
            Assert.Equal("PNG", Get<ComboBox>(f, "cboFileFormat").SelectedItem);
            Assert.Equal(75, Get<TrackBar>(f, "trckQuality").Value);
        }

        [Fact]
        public void LanguageSwitchesTheTexts()
        {
            frmMain f = Start();
            ComboBox language = Get<ComboBox>(f, "cboLanguage");

            // Index 2 gives the texts below; index 1 brings back the English ones shown by Start.
            language.SelectedIndex = 2;
            Assert.Equal("Bladeren...", Get<Button>(f, "btnBrowsePicture").Text);
            Assert.Equal("Opslaan", Get<Button>(f, "btnSave").Text);
            Assert.Equal("Kwaliteit (JPG):", Get<Label>(f, "lblFileQuality").Text);

            language.SelectedIndex = 1;
            Assert.Equal("Browse...", Get<Button>(f, "btnBrowsePicture").Text);
            Assert.Equal("Save", Get<Button>(f, "btnSave").Text);
            Assert.Equal("Quality (JPG):", Get<Label>(f, "lblFileQuality").Text);
        }

        [Fact]
        public void TypeOnLoadFallsBackToJpgForAnUnknownExtensionAndKeepsTheSelectionWithoutAnItem()
        {
            frmMain f = Open(Picture("unknown.xyz", 80, 40, ImageFormat.Png));
            ComboBox type = Get<ComboBox>(f, "cboFileFormat");
            // An extension with no matching format item falls back to JPG.
            Assert.Equal("JPG", type.SelectedItem);

            type.SelectedItem = "GIF";
            Render(f);
            // .bmp has no item either, yet loading it keeps the GIF the user chose instead of
            // falling back to JPG.
            Open(Picture("kept.bmp", 80, 40, ImageFormat.Bmp), f);
            Assert.Equal("GIF", type.SelectedItem);
        }

        [Fact]
        public void LocalizationGivesAMarkerForAMissingKey()
        {
            // A missing key returns a marker text instead of throwing.
            Assert.Equal("#string not found#", Localization.GetString("NoSuchKey"));
        }

        [Fact]
        public void AlignLeftRightPadsOrAppendsAtOnce()
        {
            // "abc" is 3 long, so three dots pad it to 6 before "x" is appended. "abcdefgh" is
            // already past 6 and gets "x" with no padding.
            Assert.Equal("abc...x", Velnodex.Tools.Strings.AlignLeftRight("abc", "x", '.', 6));
            Assert.Equal("abcdefghx", Velnodex.Tools.Strings.AlignLeftRight("abcdefgh", "x", '.', 6));
        }

        [Fact]
        public void MakeThumbnailExFitsTheLongerSide()
        {
            // The longer side becomes the limit: 800×400 at 200 gives 200×100, 300×600 gives
            // 100×200, and a square 100 gives 50×50.
            Assert.Equal(new Size(200, 100), Velnodex.Tools.Images.MakeThumbnailEx(new Bitmap(800, 400), 200).Size);
            Assert.Equal(new Size(100, 200), Velnodex.Tools.Images.MakeThumbnailEx(new Bitmap(300, 600), 200).Size);
            Assert.Equal(new Size(50, 50), Velnodex.Tools.Images.MakeThumbnailEx(new Bitmap(100, 100), 50).Size);
        }
    }
}
