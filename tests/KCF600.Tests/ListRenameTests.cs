using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KCF600.Tests
{
    /// <summary>Renaming an object in one of the controller's lists.</summary>
    public class ListRenameTests
    {
        [Fact]
        public void Outputs_NameTypedInTheGridIsStored() => Ui.Run(() =>
        {
            Ui.NewWorkspace("KC600_1001.xml");
            MainForm main = Ui.Login(1, "pass1");
            TreeView tree = Ui.Field<TreeView>(main, "tvMain");
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "BinOuts");
            DataGridView grid = Ui.Field<DataGridView>(Ui.Field<Liste_Sorties>(main, "selectedOutputList"), "gvOutputs");

            // As a user types in the name cell and leaves it.
            grid.CurrentCell = grid[1, 0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "LOBBY_A";
            grid.EndEdit();

            Assert.Equal("LOBBY_A", Util.listKC600[0].outputCfg[0].name);
            Assert.True(Util.listKC600[0].changeOccured);
        });
    }
}
