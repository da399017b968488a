/*
 * Runs the In Game import and restore windows against a copy of the build output. The copy sits in
 * a temporary folder, is made the current directory, and has a second folder of formation files
 * beside it. The forms take the program folder, the FifaFS folder and each formdata.big from that
 * directory. So the constructor must copy and switch before any form is made, and Dispose must
 * switch back before removing the tree. The archives are read as zip files to check which
 * formation files went in.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxlaVan.Tests
{
    /// <summary>
    /// In Game > Import and Restore, running the archive tool's stand-in from a copy of the build
    /// folder, which is the program's folder: the current directory.
    /// </summary>
    public class InGameTests : IDisposable
    {
        readonly string m_OldDirectory = Environment.CurrentDirectory;
        readonly string m_Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string m_Program;
        readonly string m_Folder;
        Form m_Form;

        public InGameTests()
        {
            m_Program = Path.Combine(m_Root, "program");
            m_Folder = Path.Combine(m_Root, "formations");
            // Copies the whole output, including the FifaFS folder and the game and originals
            // folders the tests read, so deleting or overwriting files never touches the build.
            CopyFolder(AppDomain.CurrentDomain.BaseDirectory, m_Program);
            Directory.CreateDirectory(m_Folder);
            // mine.kpr is there to be left out of the list; all three files hold the same bytes,
            // so only the name decides.
            foreach (string name in new[] { "4_4_2+0+0.kpr", "3_5_2+1+0.kpr", "mine.kpr" })
                File.WriteAllBytes(Path.Combine(m_Folder, name), Kpr.Bytes(60));
            // The current directory is shared by the whole process, so no other test may run while
            // this is set; the assembly disables test parallelization.
            Environment.CurrentDirectory = m_Program;
        }

        public void Dispose()
        {
            // Restored before the delete so the temporary tree is not the working directory when
            // it is removed.
            Environment.CurrentDirectory = m_OldDirectory;
            if (m_Form != null)
                m_Form.Dispose();
            Directory.Delete(m_Root, true);
        }

        static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string folder in Directory.GetDirectories(from))
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        T Show<T>() where T : Form, new()
        {
            m_Form = new T();
            m_Form.Show();
            return (T)m_Form;
        }

        void Press(string name) { Ui.Get<Button>(m_Form, name).PerformClick(); }

        string Output() { return Ui.Get<TextBox>(m_Form, "textOutput").Text; }

        void TypeFolder(string folder)
        {
            Ui.Get<TextBox>(m_Form, "textFolder").Text = folder;
            // The form reads the folder when the text box loses focus, so the test raises OnLeave
            // after typing.
            Ui.Raise(Ui.Get<TextBox>(m_Form, "textFolder"), "OnLeave", EventArgs.Empty);
        }

        static string[] Members(string archive)
        {
            using (ZipArchive zip = ZipFile.OpenRead(archive))
                return zip.Entries.Select(e => e.FullName).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void FolderListsOnlyTheFormationFilesOfTheListAndSortsByColumn()
        {
            Show<FormImport>();
            Assert.Equal(m_Program, Ui.Get<TextBox>(m_Form, "textFolder").Text);
            TypeFolder(m_Folder);
            ListView list = Ui.Get<ListView>(m_Form, "listViewFile");
            Assert.Equal(new[] { "3_5_2+1+0.kpr", "4_4_2+0+0.kpr" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(File.GetLastWriteTime(Path.Combine(m_Folder, "3_5_2+1+0.kpr")).ToString(), list.Items[0].SubItems[1].Text);
            // Two clicks on the name column leave the list in descending order.
            Ui.Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
            Ui.Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal("4_4_2+0+0.kpr", list.Items[0].Text);
            // A folder that does not exist brings the error box and clears the list.
            Assert.Equal("Tactic Master Error", Ui.Answer(() => TypeFolder(Path.Combine(m_Folder, "none"))));
            Assert.Empty(list.Items);
        }

        [Fact]
        public void ImportPutsTheFolderFormationFilesIntoEachGame()
        {
            Show<FormImport>();
            TypeFolder(m_Folder);
            Press("buttonImportFifa");
            string[] imported = { "3_5_2+1+0.kpr", "4_4_2+0+0.kpr" };
            // One import both builds formdata.big in the program folder and copies it into
            // FifaGame.
            Assert.Equal(imported, Members(Path.Combine(m_Program, "FifaGame", "formdata.big")));
            Assert.Equal(imported, Members(Path.Combine(m_Program, "formdata.big")));
            Assert.Contains("added 4_4_2+0+0.kpr to formdata.big", Output());
            Assert.Contains("copied formdata.big to FifaGame/formdata.big", Output());
            Press("buttonImportUefa");
            Assert.Equal(imported, Members(Path.Combine(m_Program, "UefaGame", "formdata.big")));
            // without the last archive in the program's folder the import stops and says why
            File.Delete(Path.Combine(m_Program, "formdata.big"));
            Assert.Equal("Tactic Master Error", Ui.Answer(() => Press("buttonImportFifa")));
            // After the failed import the status bar is back to Ready.
            Assert.Equal("Ready", Ui.Get<StatusBar>(m_Form, "statusBarImp").Text);
        }

        [Fact]
        public void RestorePutsTheOriginalsBackIntoEachGameAndTheProgramFolder()
        {
            Show<FormImport>();
            TypeFolder(m_Folder);
            Press("buttonImportFifa");
            Press("buttonImportUefa");
            m_Form.Dispose();
            Show<FormRestore>();
            // Restore copies OriginalsFifa/formdata.big over both the FifaGame copy and the
            // program folder copy, and leaves the UEFA game's imported archive alone until its own
            // button is pressed.
            Press("buttonRestoretFifa");
            byte[] original = File.ReadAllBytes(Path.Combine(m_Program, "OriginalsFifa", "formdata.big"));
            Assert.Equal(original, File.ReadAllBytes(Path.Combine(m_Program, "FifaGame", "formdata.big")));
            Assert.Equal(original, File.ReadAllBytes(Path.Combine(m_Program, "formdata.big")));
            Assert.Contains("copied formdata.big to ../FifaGame/formdata.big", Output());
            Assert.NotEqual(original, File.ReadAllBytes(Path.Combine(m_Program, "UefaGame", "formdata.big")));
            Press("buttonRestoreUefa");
            original = File.ReadAllBytes(Path.Combine(m_Program, "OriginalsUefa", "formdata.big"));
            Assert.Equal(original, File.ReadAllBytes(Path.Combine(m_Program, "UefaGame", "formdata.big")));
        }

        [Fact]
        public void WithoutTheToolImportAndRestoreSaySo()
        {
            // Removing the FifaFS folder from the copy is enough for both windows to refuse with
            // the error box.
            Directory.Delete(Path.Combine(m_Program, "FifaFS"), true);
            Show<FormImport>();
            TypeFolder(m_Folder);
            Assert.Equal("Tactic Master Error", Ui.Answer(() => Press("buttonImportFifa")));
            m_Form.Dispose();
            Show<FormRestore>();
            Assert.Equal("Tactic Master Error", Ui.Answer(() => Press("buttonRestoretFifa")));
        }
    }
}
