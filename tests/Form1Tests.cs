/*
 * Tests for Form1 that each write an App/markup.xml into a fresh temporary folder, make that
 * folder the working directory, and then show the form from it. Show builds the markup and keeps
 * the form, All reads the form's direct child controls, and Pct repeats the percentage placement
 * the tests expect. Script and WaitForText let the tests see whether a shell action really started
 * a process, and with what arguments. Dispose closes the form and removes the folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CustomApp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test writes its own markup into a fresh working folder and shows Form1 from there,
    /// as Program does.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own uniquely named
        /// folder.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is read before the constructor changes the directory, so Dispose can put it back.
        /// </summary>
        readonly string previousFolder = Directory.GetCurrentDirectory();
        Form1 form;

        public Form1Tests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "App"));
            // The working directory is process-wide, so relative names such as logo.png and the
            // script names resolve against this folder.
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            form.Dispose();
            // The old directory is restored before the folder is deleted, so the process is no
            // longer inside it.
            Directory.SetCurrentDirectory(previousFolder);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Wraps the sections in an App root with the given attributes. It must run before All, Pct
        /// callers or Dispose touch the form field.
        /// </summary>
        void Show(string rootAttributes, string sections)
        {
            File.WriteAllText(Path.Combine(folder, "App", "markup.xml"), "<App " + rootAttributes + ">" + sections + "</App>");
            form = new Form1();
            form.Show();
        }

        T[] All<T>()
        {
            // Only the form's top-level controls are searched, not controls nested inside others.
            return form.Controls.OfType<T>().ToArray();
        }

        static int Pct(int size, double pct)
        {
            // Math.Round rounds halves to even, so 301 × 0.5 = 150.5 gives 150, while 300 × 0.25
            // gives 75.
            return (int)Math.Round(size * pct);
        }

        /// <summary>
        /// A script in the working folder that writes its arguments to the returned file.
        /// </summary>
        string Script(string name, out string output)
        {
            string path = Path.Combine(folder, name);
            output = path + ".out";
            // The file is a shell script despite an .exe name. $0 is the script's own path, so it
            // writes to the same path + ".out" that is returned. With no arguments, echo still
            // writes a newline.
            File.WriteAllText(path, "#!/bin/sh\necho \"$@\" > \"$0.out\"\n");
            // The script runs only if it is executable, so this waits for chmod to finish.
            Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        static string WaitForText(string path)
        {
            // Polls for at most about 10 seconds (100 × 100 ms). If the file never appears,
            // ReadAllText throws and the test fails.
            for (int i = 0; i < 100 && !(File.Exists(path) && new FileInfo(path).Length > 0); i++)
                Thread.Sleep(100);
            return File.ReadAllText(path).Trim();
        }

        [Fact]
        public void WindowTakesTitleAndBackgroundFromMarkup()
        {
            Show("Title=\"Outbreak Menu\" BackgroundColor=\"#336699\"", "");

            Assert.Equal("Outbreak Menu", form.Text);
            // ToArgb is compared because Color equality also compares name and known-color state,
            // not just the channels.
            Assert.Equal(Color.FromArgb(0x33, 0x66, 0x99).ToArgb(), form.BackColor.ToArgb());
        }

        [Fact]
        public void BackgroundThatCannotBeParsedStaysWhite()
        {
            Show("BackgroundColor=\"#12\"", "");

            Assert.Equal(Color.White.ToArgb(), form.BackColor.ToArgb());
        }

        [Fact]
        public void TextBlocksBecomeLabels()
        {
            Show("", "<TextBlocks>"
                + "<Text Text=\"Heading\" Font=\"Arial\" Size=\"24\" Bold=\"true\" Center=\"true\" Color=\"Red\" TopPct=\"0.5\" />"
                + "<Text Text=\"Plain\" Font=\"Arial\" />"
                + "</TextBlocks>");

            Label heading = All<Label>().Single(l => l.Text == "Heading");
            Assert.Equal(44, heading.Height);
            Assert.Equal(24, heading.Font.Size);
            Assert.Equal(GraphicsUnit.Pixel, heading.Font.Unit);
            Assert.True(heading.Font.Bold);
            Assert.Equal(ContentAlignment.MiddleCenter, heading.TextAlign);
            Assert.Equal(Color.Red, heading.ForeColor);
            Assert.Equal(Pct(form.Height, 0.5), heading.Top);

            // This block sets only Font, so these assertions show the defaults: size 11, not bold,
            // top-left alignment, and the full form width.
            Label plain = All<Label>().Single(l => l.Text == "Plain");
            Assert.Equal(31, plain.Height);
            Assert.Equal(11, plain.Font.Size);
            Assert.False(plain.Font.Bold);
            Assert.Equal(ContentAlignment.TopLeft, plain.TextAlign);
            Assert.Equal(form.Width, plain.Width);
        }

        [Fact]
        public void ButtonIsPlacedByPercentAndRunsItsFirstAction()
        {
            Show("", "<Buttons><Button Text=\"Quit\" LeftPct=\"0.25\" TopPct=\"0.5\" WidthPct=\"0.2\" HeightPct=\"0.1\">"
                + "<Action Type=\"exit\" /><Action Type=\"shell\">" + Script("tool.exe", out string output) + "</Action>"
                + "</Button></Buttons>");

            Button button = All<Button>().Single();
            Assert.Equal("Quit", button.Text);
            Assert.Equal(new Rectangle(Pct(form.Width, 0.25), Pct(form.Height, 0.5), Pct(form.Width, 0.2), Pct(form.Height, 0.1)), button.Bounds);

            // Exit is the first action, so the form closes.
            button.PerformClick();

            Assert.True(form.IsDisposed);
            // Gives a shell process time to write its output if the second action had started one.
            Thread.Sleep(500);
            Assert.False(File.Exists(output));
        }

        [Fact]
        public void MenuButtonsBecomeAStripWhoseItemsRunTheirOwnAction()
        {
            // The Exit item is nested inside File and holds the only Action.
            Show("", "<Menu><MenuButton Text=\"File\"><MenuButton Text=\"Exit\"><Action Type=\"exit\" /></MenuButton></MenuButton></Menu>");

            ToolStripMenuItem file = (ToolStripMenuItem)All<MenuStrip>().Single().Items[0];
            Assert.Equal("File", file.Text);
            ToolStripItem exit = file.DropDownItems.Cast<ToolStripItem>().Single();
            Assert.Equal("Exit", exit.Text);

            // The parent holds the Action only through its child, so it does nothing.
            file.PerformClick();
            Assert.False(form.IsDisposed);

            exit.PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void EmptyMenuAddsNoStrip()
        {
            Show("", "<Menu></Menu>");

            Assert.Empty(All<MenuStrip>());
        }

        [Fact]
        public void ImagesArePlacedByPercent()
        {
            using (Bitmap bitmap = new Bitmap(4, 4))
                bitmap.Save(Path.Combine(folder, "logo.png"));
            // The spaces around the file name are dropped, as the ImageLocation assertion shows.
            Show("", "<Images><Image LeftPct=\"0.5\" TopPct=\"0.25\"> logo.png </Image></Images>");

            PictureBox picture = All<PictureBox>().Single();
            Assert.Equal("logo.png", picture.ImageLocation);
            Assert.Equal(new Point(Pct(form.Width, 0.5), Pct(form.Height, 0.25)), picture.Location);
        }

        [Fact]
        public void ShellActionRunsTheProgramWithTheRestAsArguments()
        {
            // These actions use a Kind attribute, in upper and lower case, and are still run as
            // shell actions. The words after the .exe path become its arguments.
            Show("", "<Buttons><Button><Action Kind=\"SHELL\">" + Script("tool.exe", out string output) + " -v one</Action></Button>"
                + "<Button><Action Kind=\"shell\">runall</Action></Button></Buttons>");

            All<Button>()[0].PerformClick();

            Assert.Equal("-v one", WaitForText(output));

            // With no ".exe", the whole text names the program, not just its first three letters.
            Script("run", out string cutOutput);
            // Both scripts exist, so whichever program is started leaves an output file.
            Script("runall", out string wholeOutput);
            All<Button>()[1].PerformClick();

            // runall got no arguments, so its single newline trims to an empty string.
            Assert.Equal("", WaitForText(wholeOutput));
            Assert.False(File.Exists(cutOutput));
        }

        [Fact]
        public void ResizePlacesButtonsAndPicturesAgainAndWidensLabels()
        {
            using (Bitmap bitmap = new Bitmap(4, 4))
                bitmap.Save(Path.Combine(folder, "logo.png"));
            Show("", "<TextBlocks><Text Text=\"Heading\" Font=\"Arial\" /></TextBlocks>"
                + "<Buttons><Button LeftPct=\"0.5\" WidthPct=\"0.25\" /></Buttons>"
                + "<Images><Image TopPct=\"0.5\">logo.png</Image></Images>");

            // Setting Size triggers the resize handling, and the assertions read the new size.
            form.Size = new Size(form.Width + 200, form.Height + 100);

            Button button = All<Button>().Single();
            Assert.Equal(Pct(form.Width, 0.5), button.Left);
            Assert.Equal(Pct(form.Width, 0.25), button.Width);
            Assert.Equal(Pct(form.Height, 0.5), All<PictureBox>().Single().Top);
            Assert.Equal(form.Width, All<Label>().Single().Width);
        }
    }
}
