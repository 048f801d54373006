using System.Linq;
using System.Windows.Forms;
using WinnerCardGame;
using Xunit;

public class GameTests
{
	static Form1 Shown()
	{
		Form1 form = new Form1();
		form.Show();
		return form;
	}

	static ToolStripMenuItem Item(Form1 form, string name)
	{
		return form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>()).Single(item => item.Name == name + "ToolStripMenuItem");
	}

	[Fact]
	public void WindowHasMenusDifficultyMovesAndQuitCloses()
	{
		Form1 form = Shown();
		Assert.Equal(new[] { "File", "Difficulty", "Help" }, new[] { 0, 1, 2 }.Select(i => form.MainMenuStrip.Items[i].Text));
		Item(form, "easy").PerformClick();
		Assert.True(Item(form, "easy").Checked);
		Assert.False(Item(form, "medium").Checked);
		Item(form, "quit").PerformClick();
		Assert.True(form.IsDisposed);
	}
}
