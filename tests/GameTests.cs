/*
 * Most tests show a real Form1 window, deal with a seeded Random so hands repeat, then overwrite
 * its public fields to stage a position. They then press named buttons and menu items and check
 * the fields and message text that result. Menu items are found by name plus the
 * "ToolStripMenuItem" suffix across every top-level menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinnerCardGame;
using Xunit;

public class GameTests
{
	static Form1 Shown()
	{
		Form1 form = new Form1();
		// Button.PerformClick only raises Click when the button can be selected, so the window
		// must be visible first.
		form.Show();
		return form;
	}

	static Form1 Dealt(int seed)
	{
		Form1 form = Shown();
		// The seed is set before the deal so the same cards come out each run.
		form.random = new Random(seed);
		Item(form, "dealNew").PerformClick();
		return form;
	}

	static void Click(Form1 form, params string[] buttons)
	{
		foreach (string button in buttons)
			((Button)form.Controls[button]).PerformClick();
	}

	static List<int> Cards(params int[] cards)
	{
		return cards.ToList();
	}

	static ToolStripMenuItem Item(Form1 form, string name)
	{
		// Single throws on zero or several matches, so a missing or repeated item fails the test.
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

	[Fact]
	public void DealGivesEachSeatThirteenOfFiftyTwoCards()
	{
		Form1 form = Dealt(1);
		// Distinct count 52 across hands and played cards means no card was dealt twice.
		Assert.Equal(52, form.hands.Concat(form.played).SelectMany(cards => cards).Distinct().Count());
		Assert.All(new[] { 0, 1, 2, 3 }, seat => Assert.Equal(13, form.hands[seat].Count + form.played[seat].Count));
	}

	[Fact]
	public void OkPlaysOnlyWhatBeatsTheTable()
	{
		Form1 form = Dealt(1);
		form.hands[0] = Cards(0, 1, 8);
		form.table = Cards();
		// With hand 0, 1, 8, buttons 1 and 3 pick cards 0 and 8, which do not beat an empty table,
		// so all three cards stay.
		Click(form, "button1", "button3", "ok");
		Assert.Equal(3, form.hands[0].Count);
		Assert.Contains("beat", form.Controls["msgBox"].Text);
		Item(form, "clearSelected").PerformClick();
		// Buttons 1 and 2 pick 0 and 1, which are accepted and move to played.
		Click(form, "button1", "button2", "ok");
		Assert.Equal(Cards(8), form.hands[0]);
		Assert.Equal(Cards(0, 1), form.played[0]);
	}

	[Fact]
	public void PassIsRefusedWhileLeading()
	{
		Form1 form = Dealt(1);
		form.table = Cards();
		Item(form, "pass").PerformClick();
		Assert.Equal(0, form.turn);
		Assert.False(form.passed[0]);
		Assert.Contains("can't pass", form.Controls["msgBox"].Text);
	}

	[Theory]
	[InlineData("easy", new[] { 5 })]
	[InlineData("medium", new[] { 4 })]
	[InlineData("difficult", new[] { 5, 8, 12 })]
	public void ComputerLeadsByDifficultyAfterThePass(string difficulty, int[] expected)
	{
		Form1 form = Dealt(1);
		Item(form, difficulty).PerformClick();
		form.hands[1] = Cards(4, 5, 8, 12);
		form.table = Cards(51);
		form.winPosition = 2;
		Item(form, "pass").PerformClick();
		Assert.Equal(expected, form.played[1]);
	}

	[Fact]
	public void RulesCompareKindCountAndTopCard()
	{
		// A pair beats a lower pair, but a pair never beats a single, and a single must be higher.
		Assert.True(Form1.Beats(Cards(4, 5), Cards(0, 1)));
		Assert.True(Form1.Beats(Cards(4, 8, 12), Cards(0, 4, 8)));
		Assert.False(Form1.Beats(Cards(4, 8, 12), Cards(0, 1, 2)));
		Assert.Equal(0, Form1.Kind(Cards(40, 44, 48)));
		Assert.False(Form1.Beats(Cards(4, 5), Cards(0)));
		Assert.False(Form1.Beats(Cards(0), Cards(4)));
		Assert.True(Form1.Beats(Cards(1), Cards(0)));
	}

	[Fact]
	public void UserWinCountsAndWaitsForThePassCard()
	{
		Form1 form = Dealt(1);
		form.hands = new[] { Cards(51), Cards(0), Cards(1, 2), Cards(3, 4) };
		form.table = Cards();
		// Playing the only card empties seat 0's hand, which records the win and starts the
		// streak.
		Click(form, "button1", "ok");
		Assert.Equal(new[] { 1, 3, 1, 1, 1 }, new[] { form.whoWon, form.whoLost, form.wins, form.winsRow, form.winsRowMax });
		Item(form, "dealNew").PerformClick();
		// Pressing OK before choosing a card gives nothing away, and the flag stays false.
		Click(form, "ok");
		Assert.False(form.passCardSelected);
		int given = form.hands[0][0], highest = form.hands[2].Last();
		Click(form, "button1", "ok");
		Assert.Contains(highest, form.hands[0]);
		Assert.Contains(given, form.hands[2]);
		Assert.True(form.passCardSelected);
	}

	[Fact]
	public void ComputerWinCountsAndExchangesByItself()
	{
		Form1 form = Dealt(1);
		List<int> dealt = form.hands[0].ToList();
		form.winsRow = form.winsRowMax = 2;
		form.hands = new[] { form.hands[0], Cards(50), Cards(1), Cards(2) };
		form.table = Cards(0);
		form.winPosition = 4;
		Item(form, "pass").PerformClick();
		Assert.Equal(new[] { 2, 1, 1, 0, 2 }, new[] { form.whoWon, form.whoLost, form.loses, form.winsRow, form.winsRowMax });
		// Reseeding with 1 repeats the first deal, so after the exchange 12 of the 13 original
		// cards remain.
		form.random = new Random(1);
		Item(form, "dealNew").PerformClick();
		Assert.DoesNotContain(dealt.Last(), form.hands[0]);
		Assert.Equal(12, form.hands[0].Intersect(dealt).Count());
	}
}
