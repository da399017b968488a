/*
 * Drives FormTM as a user would: it opens the file Kpr.Write makes, then clicks menus, presses
 * buttons and raises mouse handlers through Ui, and checks both where the player pictures sit and
 * what the form's CFormationFile holds. Pictures are compared with XPanel/YPanel of the stored
 * coordinates, and stored values with XFormation/YFormation of picture positions, so the tests
 * follow the form's own mapping between the two. Modal boxes and file dialogs are answered through
 * Ui.Answer, whose returned caption tells which box came up. Each test builds its own form, and
 * Dispose releases it before deleting the file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxlaVan.Tests
{
    /// <summary>
    /// Each job as the user does it: through the menus, buttons and mouse handlers FormTM wires.
    /// </summary>
    public class FormTMTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own file, so one test's saves never reach another.
        /// </summary>
        readonly string m_Path = Kpr.Write();
        FormTM m_Form;

        public void Dispose()
        {
            if (m_Form != null)
                m_Form.Dispose();
            File.Delete(m_Path);
        }

        void Open(string path)
        {
            // A null path opens the editor with no file, as the program does when started without
            // a file name.
            m_Form = path == null ? new FormTM() : new FormTM(path);
            m_Form.Show();
        }

        T Get<T>(string name) { return Ui.Get<T>(m_Form, name); }

        /// <summary>
        /// Player index i is the picture numbered i + 2, so players 0 to 9 are pictureP2 to
        /// pictureP11.
        /// </summary>
        PictureBox Player(int i) { return Get<PictureBox>("pictureP" + (i + 2)); }

        /// <summary>
        /// Reads the form's private file object, so a stored position can be checked apart from the
        /// picture that shows it.
        /// </summary>
        CFormation Slot(int s) { return Get<CFormationFile>("m_FormationFile").Formations[s]; }

        Point[] Locations() { return Enumerable.Range(0, 10).Select(p => Player(p).Location).ToArray(); }

        void Menu(string name) { Get<MenuItem>(name).PerformClick(); }

        void Press(string name) { Get<Button>(name).PerformClick(); }

        static void Mouse(Control c, string handler, MouseButtons button, int x, int y)
        {
            Ui.Raise(c, handler, new MouseEventArgs(button, 1, x, y, 0));
        }

        /// <summary>
        /// Passes only if all ten pictures sit where the form maps slot s's coordinates for each
        /// player, which is how a test tells which slot is on the field.
        /// </summary>
        void ShowsSlot(int s)
        {
            for (int p = 0; p < 10; p++)
                Assert.Equal(new Point(m_Form.XPanel(Kpr.X(s, p)), m_Form.YPanel(Kpr.Y(s, p))), Player(p).Location);
        }

        Point OpponentIn(int s)
        {
            // The opponent picture is player 0 of slot s turned round: its panel point is
            // subtracted from (224, 324), so panel x 100 shows at 124.
            return new Point(224 - m_Form.XPanel(Kpr.X(s, 0)), 324 - m_Form.YPanel(Kpr.Y(s, 0)));
        }

        [Fact]
        public void StartsEmptyOrWithTheFileNamedOnTheCommandLine()
        {
            Open(null);
            Assert.False(Get<Panel>("panelLeft").Enabled);
            Assert.False(Get<Panel>("panelField").Enabled);
            Assert.True(Get<MenuItem>("menuInGame").Enabled);
            m_Form.Dispose();
            Open(m_Path);
            Assert.Equal("Tactic Master - " + m_Path, m_Form.Text);
            // With the ball at its start point (111, 161) the field shows slot 22.
            Assert.Equal(new Point(111, 161), Get<PictureBox>("pictureBall").Location);
            ShowsSlot(22);
            Assert.True(Get<Panel>("panelField").Enabled);
            Assert.False(Get<MenuItem>("menuInGame").Enabled);
            m_Form.Dispose();
            // a truncated file is refused, the editor stays closed and the file is released
            File.WriteAllBytes(m_Path, Kpr.Bytes(60).Take(500).ToArray());
            // 500 of the file's 1378 bytes stop inside the position block, and opening must bring
            // the error box instead of a half-filled editor.
            Assert.Equal("Tactic Master Error", Ui.Answer(() => Open(m_Path)));
            Assert.False(Get<Panel>("panelField").Enabled);
            // Opening with FileShare.None throws if the form still holds the file, so this passes
            // only once the failed load has closed it.
            using (new FileStream(m_Path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }

        [Fact]
        public void FileOpenShowsTheHeaderTheRolesAndTheCentreZone()
        {
            Open(null);
            Ui.Answer(() => Menu("menuOpen"), Get<OpenFileDialog>("openFileDialog"), m_Path);
            // These controls are filled from the header of the file Kpr.Write made; the expulsion
            // name keeps its null padding, hence the trim.
            Assert.Equal(12, Get<ComboBox>("comboBasicForm").SelectedIndex);
            Assert.Equal("4_4_1", Get<TextBox>("textExpulsion").Text.TrimEnd('\0'));
            Assert.Equal(2, Get<DomainUpDown>("domainMentality").SelectedIndex);
            Assert.Equal(10, Get<NumericUpDown>("numericNPlayers").Value);
            Assert.Equal(3, Get<DomainUpDown>("domainPos2").SelectedIndex);
            Assert.Equal(12, Get<DomainUpDown>("domainPos11").SelectedIndex);
            ShowsSlot(22);
            // eleven players is more than the control holds: the file is refused and the editor closed
            byte[] bytes = Kpr.Bytes(60);
            // Byte 27 holds the player count, which the save test also reads back.
            bytes[27] = 11;
            File.WriteAllBytes(m_Path, bytes);
            Assert.Equal("Tactic Master Error", Ui.Answer(() => Menu("menuOpen"), Get<OpenFileDialog>("openFileDialog"), m_Path));
            Assert.False(Get<Panel>("panelField").Enabled);
            Assert.False(Get<MenuItem>("menuSave").Enabled);
            Assert.Equal("Tactic Master", m_Form.Text);
        }

        [Fact]
        public void EachFormationSetShowsItsOwnSlot()
        {
            Open(m_Path);
            // Each formation set shows its own slot for the same ball spot: set 1 shows 47 and set
            // 2 shows 0, and the special sets 1 and 2 show slots 1 and 8.
            Get<DomainUpDown>("domainOffDefSpec").SelectedIndex = 1;
            ShowsSlot(47);
            Get<DomainUpDown>("domainOffDefSpec").SelectedIndex = 2;
            ShowsSlot(0);
            Get<DomainUpDown>("domainSpecial").SelectedIndex = 1;
            ShowsSlot(1);
            Get<DomainUpDown>("domainSpecial").SelectedIndex = 2;
            ShowsSlot(8);
        }

        [Fact]
        public void FieldLeftClickMovesTheBallAndRightClickRunsThePlayers()
        {
            Open(m_Path);
            Mouse(Get<Panel>("panelField"), "OnMouseDown", MouseButtons.Left, 10, 10);
            // The ball picture lands 8 pixels up and left of the click, (10, 10) giving (2, 2),
            // and the field switches to that spot's slot.
            Assert.Equal(new Point(2, 2), Get<PictureBox>("pictureBall").Location);
            ShowsSlot(34);
            Mouse(Get<Panel>("panelField"), "OnMouseDown", MouseButtons.Right, 230, 330);
            Assert.Equal(new Point(222, 322), Get<PictureBox>("pictureBall").Location);
            ShowsSlot(10);
        }

        [Fact]
        public void LeftClickPicksAPlayerUpDragsItAndDropsItIntoTheSlot()
        {
            Open(m_Path);
            // The first left click picks the player up with a grab offset of (8, 8) inside the
            // picture.
            Mouse(Player(0), "OnMouseDown", MouseButtons.Left, 8, 8);
            Mouse(Get<Panel>("panelField"), "OnMouseMove", MouseButtons.None, 108, 58);
            // A move over the field puts the picture at the pointer minus the grab offset: (108,
            // 58) - (8, 8) = (100, 50).
            Assert.Equal(new Point(100, 50), Player(0).Location);
            Mouse(Player(0), "OnMouseMove", MouseButtons.None, 12, 4);
            // A move over the picture itself is relative to it: (100, 50) + (12, 4) - (8, 8) =
            // (104, 46).
            Assert.Equal(new Point(104, 46), Player(0).Location);
            // Dragging changes only the picture; the slot keeps its old value until the drop.
            Assert.Equal(Kpr.X(22, 0), Slot(22).X[0]);
            // The second left click drops the player and writes the picture's point back into slot
            // 22.
            Mouse(Player(0), "OnMouseDown", MouseButtons.Left, 8, 8);
            Assert.Equal(m_Form.XFormation(104), Slot(22).X[0]);
            Assert.Equal(m_Form.YFormation(46), Slot(22).Y[0]);
            Mouse(Get<Panel>("panelField"), "OnMouseMove", MouseButtons.None, 200, 200);
            Assert.Equal(new Point(104, 46), Player(0).Location);
        }

        [Fact]
        public void RightClickedPlayersMoveTogether()
        {
            Open(m_Path);
            Point[] before = Locations();
            // Right clicks toggle selection: player 1 stays selected, while player 2 is clicked
            // twice and ends unselected.
            Mouse(Player(1), "OnMouseDown", MouseButtons.Right, 8, 8);
            Mouse(Player(2), "OnMouseDown", MouseButtons.Right, 8, 8);
            Mouse(Player(2), "OnMouseDown", MouseButtons.Right, 8, 8);
            Mouse(Player(0), "OnMouseDown", MouseButtons.Left, 8, 8);
            // Moving to (13, 5) against the grab offset (8, 8) shifts player 0 by (+5, -3), and
            // the selected player 1 moves by the same amount.
            Mouse(Player(0), "OnMouseMove", MouseButtons.None, 13, 5);
            Assert.Equal(new Point(before[0].X + 5, before[0].Y - 3), Player(0).Location);
            Assert.Equal(new Point(before[1].X + 5, before[1].Y - 3), Player(1).Location);
            Assert.Equal(before[2], Player(2).Location);
            Assert.Equal(before[3], Player(3).Location);
        }

        [Fact]
        public void ArrowsMoveTheTeamOrOnlyTheSelection()
        {
            Open(m_Path);
            Point[] before = Locations();
            // With nothing selected, an arrow moves all ten players 8 pixels and stores each new
            // point in slot 22.
            Press("buttonRight");
            for (int p = 0; p < 10; p++)
            {
                Assert.Equal(new Point(before[p].X + 8, before[p].Y), Player(p).Location);
                Assert.Equal(m_Form.XFormation(before[p].X + 8), Slot(22).X[p]);
            }
            Mouse(Player(3), "OnMouseDown", MouseButtons.Right, 8, 8);
            Press("buttonUp");
            // Once player 3 is selected, an arrow moves only that player; player 4 keeps the
            // earlier step right and takes no step up.
            Assert.Equal(new Point(before[3].X + 8, before[3].Y - 8), Player(3).Location);
            Assert.Equal(m_Form.YFormation(before[3].Y - 8), Slot(22).Y[3]);
            Assert.Equal(new Point(before[4].X + 8, before[4].Y), Player(4).Location);
        }

        [Fact]
        public void MirrorSwapsThePlayersAcrossThePitchAndIsRefusedUnderTenPlayers()
        {
            Open(m_Path);
            Point[] before = Locations();
            Press("buttonMirror");
            // 4_4_2: each back four and midfield four swap end for end, the two forwards swap
            Assert.Equal(new Point(224 - before[3].X, before[3].Y), Player(0).Location);
            Assert.Equal(new Point(224 - before[5].X, before[5].Y), Player(6).Location);
            Assert.Equal(new Point(224 - before[8].X, before[8].Y), Player(9).Location);
            Assert.Equal(m_Form.XFormation(224 - before[3].X), Slot(22).X[0]);
            Get<NumericUpDown>("numericNPlayers").Value = 9;
            Point[] mirrored = Locations();
            // With nine players, Mirror shows a box captioned Tactic Master in place of the error
            // box and leaves every picture where it was.
            Assert.Equal("Tactic Master", Ui.Answer(() => Press("buttonMirror")));
            Assert.Equal(mirrored, Locations());
        }

        [Fact]
        public void CopiedSlotIsPastedIntoAnother()
        {
            Open(m_Path);
            // A Paste with nothing copied yet must not throw or disturb the slot checked below.
            Press("buttonPaste");
            Mouse(Get<Panel>("panelField"), "OnMouseDown", MouseButtons.Left, 10, 10);
            ShowsSlot(34);
            Press("buttonCopy");
            Mouse(Get<Panel>("panelField"), "OnMouseDown", MouseButtons.Left, 230, 330);
            // Copy took slot 34; moving the ball to slot 10 and pasting writes those ten points
            // into slot 10, so the field still shows slot 34's positions.
            Press("buttonPaste");
            ShowsSlot(34);
            Assert.Equal(Enumerable.Range(0, 10).Select(p => Kpr.X(34, p)), Slot(10).X);
            Assert.Equal(Enumerable.Range(0, 10).Select(p => Kpr.Y(34, p)), Slot(10).Y);
        }

        [Fact]
        public void NumberOfPlayersHidesPlayersAndRolesAndKeepsTheHeader()
        {
            Open(m_Path);
            byte[] before = File.ReadAllBytes(m_Path);
            // Seven players leave players 0 to 6 visible and roles domainPos2 to domainPos8
            // enabled.
            Get<NumericUpDown>("numericNPlayers").Value = 7;
            Assert.True(Player(6).Visible);
            Assert.False(Player(7).Visible);
            Assert.True(Get<DomainUpDown>("domainPos8").Enabled);
            Assert.False(Get<DomainUpDown>("domainPos9").Enabled);
            Menu("menuSave");
            byte[] saved = File.ReadAllBytes(m_Path);
            Assert.Equal(7, saved[27]);
            // Save changes the count at byte 27; bytes 0 to 25 and those from 28 on match the file
            // as it was.
            Assert.Equal(before.Take(26), saved.Take(26));
            Assert.Equal(before.Skip(28), saved.Skip(28));
        }

        [Fact]
        public void SaveAndSaveAsWriteTheEditsThatReopeningShows()
        {
            string copy = m_Path + ".kpr";
            Open(m_Path);
            Get<TextBox>("textExpulsion").Text = "4_5_1";
            Press("buttonDown");
            // Cloned because Slot reads the live form, which is disposed before the comparison.
            int[] y = (int[])Slot(22).Y.Clone();
            Menu("menuSave");
            Ui.Answer(() => Menu("menuSaveAs"), Get<SaveFileDialog>("saveFileDialog"), copy);
            // Save and Save As from the same state must write the same bytes.
            Assert.Equal(File.ReadAllBytes(m_Path), File.ReadAllBytes(copy));
            m_Form.Dispose();
            Open(copy);
            File.Delete(copy);
            Assert.Equal("4_5_1", Get<TextBox>("textExpulsion").Text);
            Assert.Equal(y, Slot(22).Y);
            // Proves buttonDown changed the stored Y, so the reopened file does not just hold the
            // original values.
            Assert.NotEqual(Kpr.Y(22, 0), y[0]);
        }

        [Fact]
        public void CloseDisablesThePanelsAndExitClosesTheWindow()
        {
            Open(m_Path);
            // Close leaves the window open but with no file, as at a start with no path.
            Menu("menuClose");
            Assert.False(Get<Panel>("panelLeft").Enabled);
            Assert.False(Get<Panel>("panelField").Enabled);
            Assert.False(Get<MenuItem>("menuSave").Enabled);
            Assert.Equal("Tactic Master", m_Form.Text);
            Menu("menuExit");
            Assert.True(m_Form.IsDisposed);
            // takes the quit message Exit posts off this thread, so that later dialogs still run
            Application.DoEvents();
        }

        [Fact]
        public void OpponentIsShownTurnedRoundCanBeHiddenAndRunsWithTheTeam()
        {
            Open(m_Path);
            Ui.Answer(() => Menu("menuLoad"), Get<OpenFileDialog>("openFileDialog"), m_Path);
            PictureBox opponent = Get<PictureBox>("pictureR2");
            Assert.True(opponent.Visible);
            Assert.Equal(OpponentIn(47), opponent.Location);
            Get<CheckBox>("checkRival").Checked = false;
            Assert.False(opponent.Visible);
            Get<CheckBox>("checkRival").Checked = true;
            Mouse(Get<Panel>("panelField"), "OnMouseDown", MouseButtons.Right, 230, 330);
            ShowsSlot(10);
            Assert.Equal(OpponentIn(59), opponent.Location);
            // a truncated opponent file is refused and released
            string truncated = m_Path + ".kpr";
            File.WriteAllBytes(truncated, Kpr.Bytes(60).Take(500).ToArray());
            Assert.Equal("Tactic Master Error", Ui.Answer(() => Menu("menuLoad"), Get<OpenFileDialog>("openFileDialog"), truncated));
            using (new FileStream(truncated, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            File.Delete(truncated);
        }

        [Fact]
        public void AboutShowsTheMessageBoxAndHelpIsBesideTheProgram()
        {
            Open(null);
            Assert.Equal("About Tactic Master", Ui.Answer(() => Menu("menuAbout")));
            // Mono's Help.ShowHelp tells in a message box that it has no help viewer
            Ui.Answer(() => Menu("menuHelpFile"));
            // The help page must be copied into the build output next to the program.
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxlaVan.htm")));
        }
    }
}
