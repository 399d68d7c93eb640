/*
 * Checks, through reflection, how AudioPathsWnd's private save handler turns its signal grid's
 * rows into the level-to-path dictionary: the grid alone gives the result, and a non-numeric level
 * refuses the save.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BTS.PopBubble;
using Xunit;

namespace BTS.Tests
{
    public class AlarmSoundTests
    {
        /// <summary>
        /// Reads a private instance field, such as the window's grid, so rows can be added without
        /// the UI.
        /// </summary>
        private static object Member(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void SavedSoundPathsKeepTheLastPathOfARepeatedLevel()
        {
            using (AudioPathsWnd wnd = new AudioPathsWnd())
            {
                wnd.dicgradePath = new Dictionary<int, string> { { 1, "a.wav" } };
                DataGridView grid = (DataGridView)Member(wnd, "dataGridViewSignalField");
                grid.Rows.Add("2", "b.wav");
                grid.Rows.Add("2", "c.wav");

                typeof(AudioPathsWnd).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, new object[] { null, null });

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                // Level 1 from the old dictionary is gone, and level 2 keeps c.wav, the later of
                // its two rows.
                Assert.Equal(new Dictionary<int, string> { { 2, "c.wav" } }, wnd.dicgradePath);
            }
        }

        [Fact]
        public void ARefusedSaveKeepsTheSoundPathsTheWindowWasGiven()
        {
            Dictionary<int, string> paths = new Dictionary<int, string> { { 1, "a.wav" }, { 2, "b.wav" } };
            using (AudioPathsWnd wnd = new AudioPathsWnd())
            {
                wnd.dicgradePath = paths;
                DataGridView grid = (DataGridView)Member(wnd, "dataGridViewSignalField");
                grid.Rows.Add("1", "c.wav");
                grid.Rows.Add("two", "d.wav");

                // The refused save shows a form, and answering it OK lets the invoked handler
                // return.
                Modal.Answer(() => typeof(AudioPathsWnd).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, new object[] { null, null }),
                    f => Modal.Reply(f, DialogResult.OK));

                Assert.NotEqual(DialogResult.OK, wnd.DialogResult);
            }
            // The instance passed in still holds both entries, so the row for level 1 never
            // reached it.
            Assert.Equal(new Dictionary<int, string> { { 1, "a.wav" }, { 2, "b.wav" } }, paths);
        }
    }
}
