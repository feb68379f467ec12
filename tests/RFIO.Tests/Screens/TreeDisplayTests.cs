/*
 * Builds a new project, then clicks the 表示設定 › ツリー表示 items by name. 階層１ must leave the root
 * expanded and each first-level node collapsed. 階層全て must then expand every node that has
 * children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RFIO_V100;
using Xunit;

namespace RFIO.Tests.Screens
{
    /// <summary>表示設定 › ツリー表示 on a new project's tree.</summary>
    public class TreeDisplayTests : NewProjectFixture
    {
        /// <summary>
        /// Yields each node before its descendants, recursing through every level.
        /// </summary>
        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        private static void ClickTreeMenu(string name)
        {
            // Menu items are looked up by their Name in the ツリー表示 submenu, not by their text.
            ToolStripMenuItem tree = (ToolStripMenuItem)Program.cForm1.表示設定ToolStripMenuItem.DropDownItems["ツリー表示ToolStripMenuItem"];
            tree.DropDownItems[name].PerformClick();
        }

        [Fact]
        public void FoldToTheFirstLevelThenShowEveryLevel()
        {
            Ui.Run(() =>
            {
                NewProject();
                TreeNode root = Program.cForm1.m_TN;
                // More than three nodes with children ensures the folding has several levels to
                // act on.
                Assert.True(All(root.Nodes).Count(n => n.Nodes.Count > 0) > 3);

                ClickTreeMenu("階層１ToolStripMenuItem");     // 階層１折りたたみ
                Assert.True(root.IsExpanded);
                Assert.All(root.Nodes.Cast<TreeNode>(), n => Assert.False(n.IsExpanded, n.Text));

                ClickTreeMenu("階層全てToolStripMenuItem");   // 階層全て表示
                // Starts from treeView1.Nodes, so the root itself is checked too.
                Assert.All(All(Program.cForm1.treeView1.Nodes).Where(n => n.Nodes.Count > 0), n => Assert.True(n.IsExpanded, n.Text));
            });
        }
    }
}
